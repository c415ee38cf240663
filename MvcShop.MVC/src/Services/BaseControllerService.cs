/*
 * Holds site settings as plain properties. Only SiteUrl is computed, and it is rebuilt from the
 * current request on every read. The request comes through the virtual CurrentHttpContext, so a
 * subclass can supply another context.
 */
using System.Web;
using MvcShop.Extensions;

namespace MvcShop.MVC.Services
{
    /// <summary>
    /// Site settings; the container sets them from the "baseControllerService" parameters in
    /// ShopIoc.config. SiteUrl comes from the current request.
    /// </summary>
    public class BaseControllerService : IBaseControllerService
    {
        private string shopName;
        private string emailAddress;
        private string copyright;
        private string phoneNumber;

        public string EmailAddress
        {
            get { return emailAddress; }
            set { emailAddress = value; }
        }

        public string ShopName
        {
            get { return shopName; }
            set { shopName = value; }
        }

        /// <summary>
        /// The application's root URL with a trailing slash, e.g. "http://shop.example/".
        /// </summary>
        public virtual string SiteUrl
        {
            get
            {
                // Outside a request HttpContext.Current is null, so this read throws.
                var request = CurrentHttpContext.Request;
                return "{0}://{1}{2}".With(request.Url.Scheme, request.Url.Authority, VirtualPathUtility.AppendTrailingSlash(request.ApplicationPath));
            }
        }

        /// <summary>
        /// An override point where a test subclass can return its own context.
        /// </summary>
        protected virtual HttpContext CurrentHttpContext
        {
            get { return HttpContext.Current; }
        }

        public virtual string Copyright
        {
            get { return copyright; }
            set { copyright = value; }
        }

        public string PhoneNumber
        {
            get { return phoneNumber; }
            set { phoneNumber = value; }
        }

        public string GoogleTrackingCode { get; set; }
        public string PageDescription { get; set; }
        public string RecordNumber { get; set; }
        public string IPCNumber { get; set; }
    }
}
