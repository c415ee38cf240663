using System.Collections.Generic;
using MvcShop.Models.ViewDataModels;
namespace MvcShop.Models.Services
{
    /// <summary>
    /// Favourites lists of one user.
    /// </summary>
    public interface IFavoritesService
    {
        /// <summary>
        /// Default favourites for the user.
        /// </summary>
        IEnumerable<FProductList> GetDefaultFavorites(string userName);
        IEnumerable<FProductList> GetUserFavorites(string userName, int page, int pageSize);
    }
}
