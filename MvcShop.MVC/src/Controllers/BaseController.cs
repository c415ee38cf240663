/*
 * Page metadata lives in ViewData. Setting BaseControllerService seeds Page_Title and
 * Page_Description. Title, Keywords, Description and Message overwrite their slots, and WithTitle
 * and WithDescription append to the current value. Order matters: assigning the service after
 * setting Title replaces that title.
 */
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
    public abstract partial class BaseController : Controller, ISiteProvidesBaseService {
        IBaseControllerService _baseControllerService;

        public IBaseControllerService BaseControllerService {
            get { return _baseControllerService; }
            set {
                _baseControllerService = value;
                // The setter dereferences the new value, so assigning null throws.
                ViewData["Page_Title"] = _baseControllerService.ShopName;
                // For example, a PageDescription of Gifts is stored wrapped in double quotes:
                // "Gifts".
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
            // For example, a title of Shop followed by WithTitle("Cart") gives "Shop - Cart". With
            // no title set, the null formats as empty and gives " - Cart".
            ViewData["Page_Title"] = "{0} - {1}".With(ViewData["Page_Title"], value);
        }
        public virtual void WithDescription(string value) {
            ViewData["Page_Description"] = "{0} - {1}".With(ViewData["Page_Description"], value);
        }

        protected RedirectToRouteResult RedirectToAction<T>(Expression<Action<T>> action) where T : Controller {
            return ControllerExtensions.RedirectToAction<T>(this, action);
        }
    }
}
