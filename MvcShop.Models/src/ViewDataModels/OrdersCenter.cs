/*
 * Shapes one order for the order center view. It holds header data such as the bill number,
 * customer, delivery details and status flags, along with its product lines.
 */
using System;
using System.Collections.Generic;

namespace MvcShop.Models.ViewDataModels
{
    public class OrdersCenter
    {
        public int OrdersId {get;set;}

        public string BillNo { get; set; }

        public string CustomerName { get; set; }

        public DateTime Ordered { get; set; }

        /// <summary>
        /// The status flags are nullable, so each can be unset as well as true or false.
        /// </summary>
        public bool? IsInvalid { get; set; }

        public bool? IsActive { get; set; }

        public bool? IsPayment { get; set; }

        public bool? IsSend { get; set; }

        public string Address { get; set; }

        public int Postalcode { get; set; }

        public string Phone { get; set; }

        public string DeliverName { get; set; }

        public decimal TotalValue { get; set; }

        public IEnumerable<ProductToOrders> OrdersInfos { get; set; }
    }

    /// <summary>
    /// One product line of an order, with its name, image, the price in OPrice, and the amount
    /// ordered.
    /// </summary>
    public class ProductToOrders
    {
        public int ProductId { get; set; }

        public string ProductName { get; set; }

        public string ImageAddress { get; set; }

        public decimal OPrice { get; set; }

        public int Amount { get; set; }
    }
}
