/*
 * Favorite repository that reuses the generic base repository, pointed at the "Favorites" entity
 * set by its constructor.
 */
using MvcShop.Models;

namespace MvcShop.Models.Repositories
{
    public class FavoriteRepository : BaseRepositoryBase<Favorite>, IFavoriteRepository<Favorite>
    {
        public FavoriteRepository()
        {
            EntitiesSetName = "Favorites";
        }

    }
}
