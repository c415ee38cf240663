/*
 * Error pages that set Title and Message on the base controller and render the Index view. The
 * error text from the request is HTML-encoded before use. The 404 and 500 actions put a fixed lead
 * sentence before it, with line breaks between them. Output caching is turned off so an error
 * response is not served again from cache.
 */
using System;
using System.Web;
using System.Web.Mvc;

using MvcShop.Extensions;
using MvcShop.MVC.Services;

namespace MvcShop.MVC.Controllers {
    [OutputCache(Location = System.Web.UI.OutputCacheLocation.None)]
    [HandleError]
    public class ErrorController : BaseController {
        public ActionResult Index(string error) {
            Title = "很抱歉，处理您的请求发生错误。";
            Message = HttpUtility.HtmlEncode(error);
            return View();
        }
        
        public ActionResult HttpError404(string error) {
            Title = "很抱歉，处理您的请求发生(404)错误。";
            // With fills {0} with the fixed lead text and {1} with the encoded error, so only the
            // literal <br /> tags stay as markup.
            Message = "{0} <br /> 详细错误信息如下：<br />{1}".With("找不到您请求的页面！", HttpUtility.HtmlEncode(error));
            return View("Index");
        }
        
        public ActionResult HttpError500(string error) {
            Title = "很抱歉，处理您的请求发生(500)错误。 ";
            Message = "{0} <br /> 详细错误信息如下：<br />{1}".With("处理您的请求时发生错误！", HttpUtility.HtmlEncode(error));
            return View("Index");
        }
        public ActionResult General(string error) {
            Title = "很抱歉，处理您的请求发生错误。";
            Message = HttpUtility.HtmlEncode(error);
            return View("Index");
        }
    }
}
