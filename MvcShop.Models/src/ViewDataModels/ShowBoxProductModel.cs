/*
 * A flat view model holding a product's id, name, and one image's id and address.
 */
using xVal.ServerSide;

namespace MvcShop.Models.ViewDataModels
{
    public class ShowBoxProductModel
    {
        public int ProductId { get; set; }


        public int Product_ImageId { get; set; }


        public string ProductName { get; set; }

        public string ImageAddress { get; set; }
    }
}
