/*
 * Returns OrdersCenter entries for a user name, either a default set or one page.
 */
using System.Collections.Generic;
using MvcShop.Models.ViewDataModels;

namespace MvcShop.Models.Services
{
    public interface IOrdersService
    {
        IEnumerable<OrdersCenter> GetDefaultOrders(string userName);
        IEnumerable<OrdersCenter> GetUserOrders(string userName, int page, int pageSize);
    }
}
