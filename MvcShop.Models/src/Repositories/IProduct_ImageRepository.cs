/*
 * Adds a Product_Image lookup by integer sequence and FrontProductImage thumbnails for one product
 * id.
 */
using System.Collections.Generic;
using MvcShop.Models.ViewDataModels;
namespace MvcShop.Models.Repositories
{
    public interface IProduct_ImageRepository<T> : IRepository<T> where T :class
    {
        IList<Product_Image> Find(IEnumerable<int> values);
        IList<FrontProductImage> GetListThumbnailImage(int productId);
    }
}
