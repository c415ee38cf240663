/*
 * A flat view model for a product list row, holding the ids, name, image address, MarkePrice,
 * SellPrice, Stock and a RemarkAmount count.
 */
using xVal.ServerSide;

namespace MvcShop.Models.ViewDataModels
{
    public class ShowListProductModel
    {
        public int ProductId { get; set; }


        public int Product_ImageId { get; set; }


        public string ProductName { get; set; }


        public decimal MarkePrice { get; set; }


        public decimal SellPrice { get; set; }

        public string ImageAddress { get; set; }

        public int Stock { get; set; }

        public int RemarkAmount { get; set; }
    }
}
