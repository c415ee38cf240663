/*
 * Binds the shared base repository to the UserRoles entity set, with no extra members.
 */
using System.Linq.Expressions;

namespace MvcShop.Models.Repositories
{
    public class UserRoleRepository : BaseRepositoryBase<UserRole>, IUserRoleRepository<UserRole>
    {
        public UserRoleRepository()
        {
            EntitiesSetName = "UserRoles";
        }
    }
}
