/*
 * Binds the Deliver repository to the entity set named Delivers and adds no members.
 */
namespace MvcShop.Models.Repositories
{
    public class DeliverRepository : BaseRepositoryBase<Deliver>, IDeliverRepository<Deliver>
    {
        public DeliverRepository()
        {
            EntitiesSetName = "Delivers";
        }
    }
}
