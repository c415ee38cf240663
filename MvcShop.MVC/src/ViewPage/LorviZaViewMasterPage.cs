/*
 * Base class for master pages that exposes site settings as properties. Each property reads from
 * BaseControllerService on the controller in the current ViewContext, cast to
 * ISiteProvidesBaseService. The controller is looked up again on every property access, so values
 * reflect the controller handling the request.
 */
using System;
using System.Web;
using System.Web.Mvc;

using MvcShop.MVC.Controllers;
using MvcShop.Extensions;

namespace MvcShop.MVC.ViewPage {
    public class LorviZaViewMasterPage : ViewMasterPage {
        protected string SiteUrl {
            get { return GetController().BaseControllerService.SiteUrl; }
        }
        private ISiteProvidesBaseService GetController() {
            // The exception is thrown only when ViewContext is null; otherwise the as-cast result
            // is returned.
            if (ViewContext != null) return ViewContext.Controller as ISiteProvidesBaseService;
            else throw new ApplicationException("Controller does not implement IProvidesBaseService");
        }
        protected string Title {
            get { return GetController().BaseControllerService.ShopName; }
        }
        protected string Email {
            get { return GetController().BaseControllerService.EmailAddress; }
        }
        protected string Copyright {
            get { return GetController().BaseControllerService.Copyright; }
        }
        protected string PhoneNumber {
            get { return GetController().BaseControllerService.PhoneNumber; }
        }
        protected string GoogleTrackingCode {
            // Wraps the code in double quotes for use as a quoted literal, so a value abc becomes
            // "abc".
            get { return "\"{0}\"".With(GetController().BaseControllerService.GoogleTrackingCode); }
        }
        protected string RecordNumber {
            get { return GetController().BaseControllerService.RecordNumber; }
        }
        protected string IPCNumber {
            get { return GetController().BaseControllerService.IPCNumber; }
        }
    }
}
