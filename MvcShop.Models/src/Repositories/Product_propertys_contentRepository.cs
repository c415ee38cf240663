/*
 * Repository over Product_propertys_contents. Its Del removes every content row that belongs to
 * any of the given product ids.
 */
using System.Collections.Generic;
using System.Linq;

namespace MvcShop.Models.Repositories
{
    public class Product_propertys_contentRepository : BaseRepositoryBase<Product_propertys_content>, IProduct_propertys_contentRepository<Product_propertys_content>
    {
        public Product_propertys_contentRepository()
        {
            EntitiesSetName = "Product_propertys_contents";
        }

        public void Del(IEnumerable<int> values)
        {
            var query = EntitySet.Where(ContainsCriteria.ContainsExpression<Product_propertys_content, int>(c => c.ProductId, values));
            // The rows are loaded first because DeleteObject works on tracked entities. All
            // deletions commit together in the single SaveChanges call.
            var delList = query.ToList();

            foreach (var p in delList)
            {
                dataContext.DeleteObject(p);
            }

            SaveChanges();
        }
    }
}
