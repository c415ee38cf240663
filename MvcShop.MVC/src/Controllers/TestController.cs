/*
 * Test actions. Index resolves the "txtLog" logger, runs ResourcesHandler against the current
 * request and writes a cookie holding ten sample products. CR returns the expression text of two
 * criteria joined with And.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using MvcShop.Models;
using MvcShop.Models.Repositories;
using MvcShop.MVC.Handlers.Resources;
using MvcShop.MVC.Test;
using MvcShop.Models.ViewDataModels;

namespace MvcShop.MVC.Controllers
{
    public class TestController : Controller
    {
        // GET: /Test/
        public ActionResult Index()
        {
            var log = MvcApplication.Container.Resolve<ILog>("txtLog");
            // The text returned by the logger's Write is handed to the view through ViewData.
            ViewData["log"] = log.Write("miretec ");
            var h = HttpContext;
            var handler = new ResourcesHandler();
            handler.ProcessRequest(h);
            var list = new List<ProductList>();
            for (int i = 1; i < 11; i++)
            {
                list.Add(new ProductList { ProductId = i, ProductName = "miretec text" + i });
            }
            var c = new HttpCookie("ProductList");

            foreach (var p in list)
            {
                // Each product becomes one cookie sub-value keyed by its id and holding "id@name";
                // for example, key "3" holds "3@" followed by the name built in the loop above.
                c.Values[p.ProductId.ToString()] = p.ProductId.ToString() + "@" + p.ProductName;
            }
               Response.Cookies.Add(c);
            return View();
        }
        public ActionResult CR()
        {
            // The expression text shows how And joins two EqualCriteria.
            ICriteria criteria = new EqualCriteria("A", "a");
            criteria = criteria.And(new EqualCriteria("B", "b"));

            return Content(criteria.Expression);

        }
    }
}
