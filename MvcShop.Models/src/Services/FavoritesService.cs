/*
 * Reads a user's favorite products by joining favorite rows to their product rows. Each pair is
 * projected into an FProductList carrying one image address. Both queries share the same join,
 * user filter and projection, but one returns a capped unordered list and the other returns a page
 * ordered by descending FavoriteId.
 */
using MvcShop.Models.ViewDataModels;

namespace MvcShop.Models.Services
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization.Json;


    public class FavoritesService : ServiceBase, IFavoritesService
    {
        public IEnumerable<FProductList> GetDefaultFavorites(string userName)
        {
            var favorites = dataContext.Favorites;
            // The inner join drops favorites whose ProductId has no product row. ImageAddress is
            // null when a product has no image row. Take(10) runs with no ordering, so which ten
            // rows come back is left to the data source.
            return favorites.Join(dataContext.Products, fa => fa.ProductId, pro => pro.ProductId, (fa, pro) => new {fa, pro})
                .Where(item => (item.fa.UserName == userName))
                .Select(item => new FProductList()
                {
                    ProductId = item.fa.ProductId,
                    ProductName = item.pro.ProductName,
                    MarkePrice = item.pro.MarkePrice,
                    SellPrice = item.pro.SellPrice,
                    ImageAddress = dataContext.Product_Images
                    .Where(img => img.ProductId == item.fa.ProductId)
                    .Select(img => img.ImageAddress).FirstOrDefault()
                })
                .Take(10)
                .ToList();
        }

        public IEnumerable<FProductList> GetUserFavorites(string userName, int page, int pageSize)
        {
            var favorites = dataContext.Favorites;
            // Page is 1-based: page 3 with pageSize 10 skips 20 rows and returns rows 21 to 30.
            // Ordering before Skip keeps the split between pages consistent.
            return favorites.Join(dataContext.Products, fa => fa.ProductId, pro => pro.ProductId, (fa, pro) => new { fa, pro })
                .Where(item => (item.fa.UserName == userName))
                .OrderByDescending(item => item.fa.FavoriteId)
                .Select(item => new FProductList()
                {
                    ProductId = item.fa.ProductId,
                    ProductName = item.pro.ProductName,
                    MarkePrice = item.pro.MarkePrice,
                    SellPrice = item.pro.SellPrice,
                    ImageAddress = dataContext.Product_Images
                    .Where(img => img.ProductId == item.fa.ProductId)
                    .Select(img => img.ImageAddress).FirstOrDefault()
                })
                .Skip((page - 1) * pageSize)
                .Take(pageSize)
                .ToList();
        }
    }
}
