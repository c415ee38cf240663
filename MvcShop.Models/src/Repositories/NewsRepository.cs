/*
 * A News repository with admin operations (bulk delete, filtered and sorted paging of full
 * entities) and front-end queries that project rows into the lighter NewsList view model. Every
 * query starts from EntitySet, and changes are written through dataContext followed by
 * SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MvcShop.Extensions;
using MvcShop.Models;
using MvcShop.Models.ViewDataModels;

namespace MvcShop.Models.Repositories
{
    #region 新闻


    #region 新闻(泛型)
    public class NewsRepository : BaseRepositoryBase<News>, INewsRepository<News>
    {
        public NewsRepository()
        {
            this.EntitiesSetName = "Newses";
        }
        public void Del(IEnumerable<int> values)
        {
            // The matching rows are loaded first because DeleteObject needs attached entities. Ids
            // in values with no matching row are simply ignored.
            IEnumerable<News> entities = EntitySet.Where(ContainsCriteria.ContainsExpression<News, int>(c => c.NewsId, values)).ToList();

            foreach (News o in entities)
            {
                dataContext.DeleteObject(o);
            }

            // One SaveChanges after the loop sends all the deletes together. An empty values list
            // reaches it with nothing pending.
            SaveChanges();
        }

        public IList<News> GetTitleList(ICriteria criteria, int page, int pageSize, Order orderExpr)
        {
            // Both the filter and the order are required. Either one being null raises an
            // ArgumentNullException.
            if (criteria == null || orderExpr == null)
                throw new ArgumentNullException("criteria");
            // This is the Entity SQL overload of Where, which takes a string predicate. Each
            // criteria parameter becomes an ObjectParameter with the same name and value, so the
            // expression can refer to them by name.
            var results = EntitySet.Where(criteria.Expression, criteria.Parameters.Select(p => new System.Data.Objects.ObjectParameter(p.Name, p.Value)).ToArray());
            // Pages start at 1. For example, page 3 with pageSize 10 skips 20 rows and takes rows
            // 21 to 30, after the order from orderExpr is applied.
            return ToList(orderExpr.OrderFrom<News>(results).Skip((page - 1) * pageSize).Take(pageSize));
        }
        //前台
        public IList<NewsList> FindAll(int page, int pageSize)
        {
            // Newest first by NewsId, not by DateTime. HighLight is left unset in this projection.
            return EntitySet.OrderByDescending(news => news.NewsId)
                .Select(news => new NewsList
                {
                    NewsId = news.NewsId,
                    Title = news.Title,
                    DateTime = news.DateTime
                })
                .Skip((page - 1) * pageSize)
                .Take(pageSize)
                .ToList();
        }
        public IList<NewsList> GetHeadLine(int size)
        {
            // Returns only headline items, newest by DateTime, with no paging. At most size rows
            // come back, and HighLight is filled in.
            return EntitySet.Where(news => news.HeadLine == true)
                 .OrderByDescending(news => news.DateTime)
                 .Select(news => new NewsList
                 {
                     NewsId = news.NewsId,
                     Title = news.Title,
                     HighLight = news.HighLight,
                     DateTime = news.DateTime
                 })
                 .Take(size)
                 .ToList();
        }
        #endregion
        #endregion
    }
}
