using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Web;
using System.Web.Mvc;

using MvcShop.Models.Repositories;
using MvcShop.Extensions;
using System.Web.UI;
using MvcShop.MVC.Services;

namespace MvcShop.MVC.Controllers {
    /// <summary>
    /// Site settings reach every view through ViewData before each action runs.
    /// </summary>
    public abstract partial class BaseController : Controller, ISiteProvidesBaseService {
        IBaseControllerService _baseControllerService;

        public IBaseControllerService BaseControllerService {
            get { return _baseControllerService; }
            set {
                _baseControllerService = value;
                ViewData["Page_Title"] = _baseControllerService.ShopName;
                ViewData["Page_Description"] = "\"{0}\"".With(_baseControllerService.PageDescription);
            }
        }
        public string Message {
            set { ViewData["Page_Message"] = value; }
        }
        public string Title {
            set { ViewData["Page_Title"] = value; }
        }
        public string Keywords {
            set { ViewData["Page_Keywords"] = value; }
        }
        public string Description {
            set { ViewData["Page_Description"] = value; }
        }
        public virtual void WithTitle(string value) {
            ViewData["Page_Title"] = "{0} - {1}".With(ViewData["Page_Title"], value);
        }
        public virtual void WithDescription(string value) {
            ViewData["Page_Description"] = "{0} - {1}".With(ViewData["Page_Description"], value);
        }

        /// <summary>
        /// BaseControllerService must be set before any action runs, or these reads throw.
        /// </summary>
        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            base.OnActionExecuting(filterContext);

            // ViewData.Add throws if a key already exists, so nothing else may add these keys
            // earlier.
            ViewData.Add("ControllerContext", filterContext);

            ViewData.Add("ShopName", BaseControllerService.ShopName);
            ViewData.Add("EmailAddress", BaseControllerService.EmailAddress);
            ViewData.Add("SiteUrl", BaseControllerService.SiteUrl);
            ViewData.Add("Copyright", BaseControllerService.Copyright);
            ViewData.Add("GoogleTrackingCode", BaseControllerService.GoogleTrackingCode);
            ViewData.Add("Description", BaseControllerService.PageDescription);
            ViewData.Add("BaseControllerService", BaseControllerService);


        }

        protected RedirectToRouteResult RedirectToAction<T>(Expression<Action<T>> action) where T : Controller {
            return ControllerExtensions.RedirectToAction<T>(this, action);
        }
    }
}
