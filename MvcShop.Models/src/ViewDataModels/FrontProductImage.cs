/*
 * View model pairing a product id with one image's full and thumbnail addresses.
 */
namespace MvcShop.Models.ViewDataModels
{
    public class FrontProductImage
    {
        public int Product_ImageId { get; set; }

        public int ProductId { get; set; }

        public string ImageAddress { get; set; }

        public string ThumbnailImageAddress { get; set; }
    }
}
