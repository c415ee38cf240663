using System.Linq;

namespace MvcShop.Models.Repositories
{
    public class OrderRepository : BaseRepositoryBase<Orders>, IOrderRepository<Orders>
    {
        public OrderRepository()
        {
            EntitiesSetName = "Orderses";
        }

        /// <summary>
        /// Sums TotalValue over the user's orders neither paid nor cancelled; with no such orders the sum is 0.
        /// </summary>
        public decimal GetOrdersTotal(string userName)
        {
            var query = from od in EntitySet
                        where od.UserName == userName && od.IsPayment == false && (od.IsInvalid ?? false) == false
                        select od.TotalValue;

            var totals = query.ToList();
            return totals != null ? totals.Sum() : 0;
        }
    }
}
