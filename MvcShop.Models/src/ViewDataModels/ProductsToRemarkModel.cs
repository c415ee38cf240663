/*
 * Flattened row pairing a remark with its product's id and name, for showing remarks alongside
 * products.
 */
using System;

namespace MvcShop.Models.ViewDataModels
{
    public class ProductsToRemarkModel
    {
        public int RemarkId { get; set; }
        public int ProductId { get; set; }
        public string ProductName { get; set; }
        public string UserName { get; set; }
        public string Body { get; set; }
        public DateTime DateTime { get; set; }

    }
}
