/*
 * Adds a batch Del over integers, a criteria-filtered, paged and ordered News title list, a paged
 * NewsList listing and headlines taking a size.
 */
using System.Collections.Generic;
using MvcShop.Models.ViewDataModels;
namespace MvcShop.Models.Repositories
{
    public interface INewsRepository<T>:IRepository<T> where T :class
    {
        void Del(IEnumerable<int> values);       
        IList<News> GetTitleList(ICriteria criteria, int page, int pageSize, Order orderExpr);
        IList<NewsList> FindAll(int page, int pageSize);
        IList<NewsList> GetHeadLine(int size);
    }
}
