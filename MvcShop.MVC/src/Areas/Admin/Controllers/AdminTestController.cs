/*
 * Serves the admin test page; Index renders its default view without a model.
 */
using System.Web.Mvc;

namespace MvcShop.MVC.Areas.Admin.Controllers
{
    /// <summary>
    /// 后台测试页
    /// </summary>
    public class AdminTestController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }
    }
}
