/*
 * Adds a HelpList listing paged by page number and page size.
 */
using System.Collections.Generic;
using MvcShop.Models.ViewDataModels;
namespace MvcShop.Models.Repositories
{
    public interface IHelperRepository<T> : IRepository<T> where T : class
    {
        IEnumerable<HelpList> GetHelpList(int page, int pageSize);
    }
}
