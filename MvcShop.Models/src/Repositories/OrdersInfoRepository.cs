/*
 * Binds the OrdersInfo repository to the entity set named OrdersInfos and adds no members of its
 * own.
 */
namespace MvcShop.Models.Repositories
{
    public class OrdersInfoRepository : BaseRepositoryBase<OrdersInfo>, IOrdersInfoRepository<OrdersInfo>
    {
        public OrdersInfoRepository()
        {
            EntitiesSetName = "OrdersInfos";
        }
    }
}
