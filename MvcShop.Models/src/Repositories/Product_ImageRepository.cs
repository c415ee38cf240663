/*
 * Repository over Product_Images. Find loads every image whose ProductId is in the given ids.
 * GetListThumbnailImage projects one product's images into FrontProductImage objects that carry
 * only the image id, product id and address.
 */
using System.Collections.Generic;
using System.Linq;
using MvcShop.Models.ViewDataModels;

namespace MvcShop.Models.Repositories
{
    public class Product_ImageRepository : BaseRepositoryBase<Product_Image>, IProduct_ImageRepository<Product_Image>
    {
        public Product_ImageRepository()
        {
            EntitiesSetName = "Product_Images";
        }

        public IList<Product_Image> Find(IEnumerable<int> values)
        {
            // The id list becomes a contains filter that is evaluated by the store rather than in
            // memory.
            var query = EntitySet.Where(ContainsCriteria.ContainsExpression<Product_Image, int>(c => c.ProductId, values));

            return query.ToList();
        }

        public IList<FrontProductImage> GetListThumbnailImage(int productId)
        {
            // No ordering is applied, so the images come back in store order.
            var entitys = from ima in EntitySet
                          where ima.ProductId == productId
                          select new FrontProductImage { Product_ImageId = ima.Product_ImageId, ProductId = ima.ProductId, ImageAddress = ima.ImageAddress };

            return entitys.ToList();
        }

    }
}
