/*
 * Holds settings for a site: a read-only site URL, plus settable shop name, contact details,
 * record and IPC numbers, tracking code and page description.
 */
namespace MvcShop.MVC.Services
{
    public interface IBaseControllerService
    {
        string SiteUrl { get; }

        string GoogleTrackingCode { get; set; }
        string Copyright { get; set; }
        string ShopName { get; set; }
        string EmailAddress { get; set; }

        string PhoneNumber { get; set; }

        string RecordNumber { get; set; }

        string IPCNumber { get; set; }
        string PageDescription { get; set; }
    }
}
