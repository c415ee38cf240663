/*
 * Before each action runs, copies the shop's site settings from BaseControllerService into
 * ViewData, so that views can read them by key.
 */
using System.Web.Mvc;

namespace MvcShop.MVC.Controllers
{
    public abstract partial class BaseController
    {
        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            base.OnActionExecuting(filterContext);

            // ViewData.Add throws when the key is already present, so these keys must not be set
            // earlier in the same request.
            ViewData.Add("ControllerContext", filterContext);

            ViewData.Add("ShopName", BaseControllerService.ShopName);
            ViewData.Add("EmailAddress", BaseControllerService.EmailAddress);
            ViewData.Add("SiteUrl", BaseControllerService.SiteUrl);
            ViewData.Add("Copyright", BaseControllerService.Copyright);
            ViewData.Add("GoogleTrackingCode", BaseControllerService.GoogleTrackingCode);
            ViewData.Add("Description", BaseControllerService.PageDescription);
            ViewData.Add("BaseControllerService", BaseControllerService);


        }
    }
}
