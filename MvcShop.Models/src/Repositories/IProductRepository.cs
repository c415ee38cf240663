/*
 * Adds a batch Del over integers, an int product id looked up by name, and hot-sell ProductList
 * entries for a category id.
 */
using System.Collections.Generic;
using MvcShop.Models.ViewDataModels;

namespace MvcShop.Models.Repositories
{
    public interface IProductRepository<T> : IRepository<T> where T : class
    {
        void Del(IEnumerable<int> values);
        int GetProductId(string productName);
        IEnumerable<ProductList> GetCategoryHotSell(int categoryId);
    }
}
