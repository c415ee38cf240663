/*
 * Binds the shared base repository to the ControllerActionRoles entity set and adds no operations.
 */
namespace MvcShop.Models.Repositories
{
    public class ControllerActionRoleRepository : BaseRepositoryBase<ControllerActionRole>, IControllerActionRoleRepository<ControllerActionRole>
    {
        public ControllerActionRoleRepository()
        {
            EntitiesSetName = "ControllerActionRoles";
        }
    }
}
