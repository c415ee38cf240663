/*
 * Builds a product or an order with every required field filled, so each check sets only the
 * values it asserts on.
 */
using System;

namespace MvcShop.Models.Tests
{
    internal static class Seed
    {
        public static Product NewProduct(string name, int categoryId, decimal sellPrice)
        {
            // MarkePrice is SellPrice plus one, and the name is reused as keyword, SEO description
            // and description.
            return new Product
            {
                ProductName = name, CategoryId = categoryId, SellPrice = sellPrice, MarkePrice = sellPrice + 1,
                KeyWord = name, SeoDescription = name, Description = name, Position = 1, Stock = 1, ShelvesTime = DateTime.Now
            };
        }

        public static Orders NewOrder(string userName, string billNo, decimal total, bool paid)
        {
            // The contact fields are fixed one-letter values, and only the user, bill number,
            // total and paid flag vary.
            return new Orders
            {
                UserName = userName, BillNo = billNo, TotalValue = total, IsPayment = paid, CustomerName = "c", Address = "a",
                Phone = "1", Email = "e", Ordered = DateTime.Now
            };
        }
    }
}
