/*
 * UserAmount repository taking all behaviour from BaseRepositoryBase; its constructor only sets
 * EntitiesSetName to "UserAmounts".
 */
using System.Web;

namespace MvcShop.Models.Repositories
{
    public class UserAmountRepository : BaseRepositoryBase<UserAmount>,IUserAmountRepository<UserAmount>
    {
        public UserAmountRepository()
        {
            this.EntitiesSetName = "UserAmounts";
        }
    }
}
