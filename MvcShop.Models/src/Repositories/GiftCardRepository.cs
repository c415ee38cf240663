/*
 * Inherits all members from BaseRepositoryBase, with a constructor that only sets EntitiesSetName
 * to "GiftCards".
 */
using System.Web;

namespace MvcShop.Models.Repositories
{
    public class GiftCardRepository : BaseRepositoryBase<GiftCard>, IGiftCardRepository<GiftCard>
    {
        public GiftCardRepository()
        {
            this.EntitiesSetName = "GiftCards";
        }
    }
}
