/*
 * Declares two reads of one user's favorite products: a short default list and a paged list.
 */
using MvcShop.Models.ViewDataModels;

namespace MvcShop.Models.Services
{
    using System.Collections.Generic;
    
    public interface IFavoritesService
    {
        IEnumerable<FProductList> GetDefaultFavorites(string userName);
        IEnumerable<FProductList> GetUserFavorites(string userName, int page, int pageSize);
    }
}
