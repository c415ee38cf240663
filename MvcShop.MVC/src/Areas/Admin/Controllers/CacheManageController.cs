/*
 * Admin actions over the injected IMsCache that remove one entry by name or empty the whole cache,
 * each then redirecting back to ManageCache, which renders its view with no model; SetCache only
 * redirects.
 */
using System.Web.Mvc;

namespace MvcShop.MVC.Areas.Admin.Controllers
{
    using MvcShop.Core.Architecture.Cache;
    using MvcShop.Extensions;

    public class CacheManageController : Controller
    {
        private IMsCache _msCache;
        public CacheManageController(IMsCache msCache)
        {
            this._msCache = msCache;
        }

        public ActionResult ManageCache()
        {
            return View();
        }

        public ActionResult SetCache(string name)
        {
            return this.RedirectToAction(c => c.ManageCache());
        }

        public ActionResult DelCache(string name)
        {
            // The name comes straight from the request and is passed to Remove as given.
            _msCache.Remove(name);
            return this.RedirectToAction(c => c.ManageCache());
        }

        public ActionResult ClearCache()
        {
            _msCache.Clear();
            return this.RedirectToAction(c => c.ManageCache());
        }
    }
}
