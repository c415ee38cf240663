/*
 * Binds the shared base repository to the Roles entity set.
 */
namespace MvcShop.Models.Repositories
{
    public class RoleRepository : BaseRepositoryBase<Role>, IRoleRepository<Role>
    {
        public RoleRepository()
        {
            EntitiesSetName = "Roles";
        }
    }
}
