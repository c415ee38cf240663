/*
 * Product repository over the Products set, covering bulk deletion by id list, looking up an id by
 * name, and a category's best sellers. Del finds the matching rows with a contains expression,
 * marks each one for deletion, then saves once.
 */
using System.Collections.Generic;
using System.Linq;
using MvcShop.Models.ViewDataModels;

namespace MvcShop.Models.Repositories
{
    public class ProductRepository : BaseRepositoryBase<Product>, IProductRepository<Product>
    {
        public ProductRepository()
        {
            EntitiesSetName = "Products";
        }

        public void Del(IEnumerable<int> values)
        {
            var query = EntitySet.Where(ContainsCriteria.ContainsExpression<Product, int>(c => c.ProductId, values));
            var delList = query.ToList();

            foreach (var p in delList)
            {
                // Each loaded product is marked on the shared data context. Nothing reaches the
                // store until SaveChanges below.
                dataContext.DeleteObject(p);
            }

            SaveChanges();
        }

        public int GetProductId(string productName)
        {
            var query = EntitySet.Where(p => p.ProductName == productName).Select(p => p.ProductId);

            // Returns 0, the default int, when no product has that name. If names are duplicated,
            // the first row the store returns wins.
            return query.FirstOrDefault();
        }


        public IEnumerable<ProductList> GetCategoryHotSell(int categoryId)
        {
            var products = from p in EntitySet
                                     where p.CategoryId == categoryId
                                     orderby p.SellAmount descending
                                     select new ProductList { CategoryId = categoryId, ProductId = p.ProductId, ProductName = p.ProductName };

            // Take(10) keeps only the ten products with the highest SellAmount in the category.
            return products.Take(10).ToList();
        }
    }
}
