/*
 * Reads one page of help entries, each joined with its category to pick up the category name,
 * ordered by HelperId from highest to lowest. The query runs in the database through the shared
 * data context. The rows are then copied into DHelpList view objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using MvcShop.Models;
using MvcShop.Models.Repositories;
using MvcShop.Extensions;
using System.Data.Objects;
using MvcShop.Models.ViewDataModels;

namespace MvcShop.Models.Services
{
    /// <summary>
    /// 信息服务
    /// </summary>
    public class HelperService : ServiceBase, IHelperService
    {
        /// <summary>
        /// 带分页的信息列表
        /// </summary>
        /// <param name="page">页码</param>
        /// <param name="pageSize">页面大小</param>
        /// <returns>信息类别集合</returns>
        public IEnumerable<DHelpList> GetDHelpList(int page, int pageSize)
        {
            ObjectQuery<Helper> helps = dataContext.Helpers;
            ObjectQuery<HelpCategory> helpCategories = dataContext.HelpCategories;
            // This is an inner join, so a helper whose CategoryId matches no category is left out.
            // Page is 1-based: page 3 with pageSize 10 skips 30 rows and takes the next 10. LINQ
            // to Entities accepts Skip only on ordered input, so the orderby must stay.
            var results =(from help in helps
                    join helpCate in helpCategories on help.CategoryId equals helpCate.HelpCategoryId
                    orderby help.HelperId descending
                          select new
                    {
                        CategoryId = help.CategoryId,
                        CategoryName = helpCate.CategoryName,
                        HelperId = help.HelperId,
                        HelperName = help.HelperName
                    })
                    .Skip((page - 1) * pageSize)
                    .Take(pageSize)
                    .ToList();
            // ToList above has already run the query, so this mapping happens in memory on the
            // anonymous rows.
            return results.ConvertAll(c => new DHelpList { CategoryId = c.CategoryId, CategoryName = c.CategoryName, 
                HelperId = c.HelperId, HelperName = c.HelperName });
        }
    }
}
