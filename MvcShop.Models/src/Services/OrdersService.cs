/*
 * Reads a user's orders from the data context and turns each row into an OrdersCenter view record,
 * with the delivery name looked up through the order's DId. GetDefaultOrders keeps the five newest
 * orders and GetUserOrders keeps one page of them. Both build a list with ToList and then pass it
 * to OrdersHelper, which attaches each order's products with name, amount, price and first image.
 * Materializing the list first matters, since OrdersHelper sets OrdersInfos on those very objects
 * and a re-run query would produce fresh ones without it.
 */
using System.Collections.Generic;
using System.Linq;
using MvcShop.Models.ViewDataModels;

namespace MvcShop.Models.Services
{
    /// <summary>
    /// Serves order lists for one user name, using the dataContext it queries for orders,
    /// deliveries, line items, products and product images.
    /// </summary>
    public class OrdersService : ServiceBase, IOrdersService
    {
        /// <summary>
        /// Matches userName exactly, so a name with no orders gives an empty list and OrdersHelper
        /// then does no work.
        /// </summary>
        public IEnumerable<OrdersCenter> GetDefaultOrders(string userName)
        {

            // Ordering by OrdersId descending puts the newest orders first, on the assumption that
            // ids grow as orders are placed. Take(5) then keeps the latest five.
            List<OrdersCenter> allOrderses = (from od in dataContext.Orderses
                                            where od.UserName == userName
                                            orderby od.OrdersId descending
                                            select new OrdersCenter
                                                       {
                                                           // Fields are copied one to one from the order row;
                                                           // DeliverName comes from a subquery, and
                                                           // FirstOrDefault leaves it null when no Deliver has
                                                           // the order's DId.
                                                           OrdersId = od.OrdersId,
                                                           BillNo = od.BillNo,
                                                           CustomerName = od.CustomerName,
                                                           Address = od.Address,
                                                           Ordered = od.Ordered,
                                                           Phone = od.Phone,
                                                           Postalcode = od.Postalcode,
                                                           TotalValue = od.TotalValue,
                                                           IsInvalid = od.IsInvalid,
                                                           IsActive = od.IsActive,
                                                           IsPayment = od.IsPayment,
                                                           IsSend = od.IsSend,
                                                           DeliverName = (from dl in dataContext.Delivers where dl.DeliverId == od.DId
                                                                         select dl.DeliverName).FirstOrDefault()
                                                       }).Take(5).ToList();
            // The result is the same list built above, now with each order's products attached.
            return OrdersHelper(allOrderses);
        }

        /// <summary>
        /// Returns one page of the user's orders, newest first, with page counted from 1: page 3
        /// with pageSize 10 skips 20 rows and returns rows 21 to 30, or fewer on the last page.
        /// </summary>
        public IEnumerable<OrdersCenter> GetUserOrders(string userName, int page, int pageSize)
        {
            // Uses the same projection as GetDefaultOrders; Skip and Take run after the orderby,
            // so each page is cut from one fixed descending order of OrdersId.
            List<OrdersCenter> allOrderses = (from od in dataContext.Orderses
                                        where od.UserName == userName
                                        orderby od.OrdersId descending
                                        select new OrdersCenter
                                        {
                                            OrdersId = od.OrdersId,
                                            BillNo = od.BillNo,
                                            CustomerName = od.CustomerName,
                                            Address = od.Address,
                                            Ordered = od.Ordered,
                                            Phone = od.Phone,
                                            Postalcode = od.Postalcode,
                                            TotalValue = od.TotalValue,
                                            IsInvalid = od.IsInvalid,
                                            IsActive = od.IsActive,
                                            IsPayment = od.IsPayment,
                                            IsSend = od.IsSend,
                                            DeliverName = (from dl in dataContext.Delivers
                                                           where dl.DeliverId == od.DId
                                                         select dl.DeliverName).FirstOrDefault()
                                              }).Skip((page - 1) * pageSize).Take(pageSize).ToList();
            // Only the orders on this page get their products loaded, so the per-order queries
            // stay bounded by pageSize.
            return OrdersHelper(allOrderses);
        }
        /// <summary>
        /// Fills in the products for each order in the list. An empty list is returned unchanged,
        /// with no queries run.
        /// </summary>
        public IEnumerable<OrdersCenter> OrdersHelper(IEnumerable<OrdersCenter> ordersCenters)
        {
            // Each pass builds a new list for one order, replacing whatever OrdersInfos held
            // before.
            foreach (var oc in ordersCenters)
            {
                // Runs one query per order, because the line items are matched on the order's
                // BillNo and not on OrdersId; orders that share a bill number get each other's
                // items.
                oc.OrdersInfos = ((from di in dataContext.OrdersInfos
                                   join pro in dataContext.Products
                                       on di.ProductId equals pro.ProductId
                                   select new
                                   {
                                       // The line item and its product travel together so the
                                       // later Select can take amount and price from the item and
                                       // the name from the product; the inner join leaves out any
                                       // item whose ProductId has no product row, and ImageAddress
                                       // is null when the product has no image.
                                       di,
                                       pro
                                   })
                                 .Where(x => x.di.BillNo == oc.BillNo)
                                 .Select(
                                     m => new ProductToOrders
                                              {
                                                  ProductId = m.di.ProductId,
                                                  Amount = m.di.Amount,
                                                  OPrice = m.di.OPrice,
                                                  ProductName = m.pro.ProductName,
                                                  ImageAddress = dataContext.Product_Images.Where(img => img.ProductId == m.di.ProductId).Select(img => img.ImageAddress).FirstOrDefault()
                                              }).ToList());
            }
            // Returns the same list it was given, with OrdersInfos filled in on each element in
            // place, so the caller's objects are changed as well.
            return ordersCenters;
        }
    }
}
