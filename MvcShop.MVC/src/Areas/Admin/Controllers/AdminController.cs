/*
 * Serves the admin area's frame pages. Most actions only render their views. Top adds the server's
 * first IP address, and Left builds a two-level navigation menu from an XML file. Left keeps that
 * menu in the injected cache under "LeftMenu", which is the only state shared between requests; a
 * cache hit skips reading the file entirely.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Xml.Linq;

using MvcShop.Core.Architecture.Cache;
using MvcShop.Models;
using MvcShop.Models.Repositories;
using MvcShop.Models.ViewDataModels;
namespace MvcShop.MVC.Areas.Admin.Controllers
{
    public class AdminController : Controller
    {
        private IMsCache _msCache;

        public AdminController(IMsCache msCache)
        {
            _msCache = msCache;
        } 

        //
        // /admin/Admin/Index
        public ActionResult Index()
        {
            return View();
        }

        //
        // /admin/Admin/Top
        public ActionResult Top()
        {
            try
            {
                // The first address the host name resolves to is shown. Any resolution error goes
                // into ModelState under "IP" instead of failing the request, so the view still
                // renders, just without ViewData["IP"].
                string hostName = System.Net.Dns.GetHostName();
                System.Net.IPHostEntry ipEntry = System.Net.Dns.GetHostByName(hostName);
                ViewData["IP"] = ipEntry.AddressList[0].ToString();
            }
            catch (Exception e)
            {
                ModelState.AddModelError("IP", e.Message);
            }
            return View();
        }

        //
        // /admin/Admin/Left
        public ActionResult Left()
        {
            IEnumerable<Navigator> model;
            // On a cache hit the stored menu goes straight to the view; Left.xml is read only on a
            // miss.
            if (!_msCache.TryGet("LeftMenu", out model))
            {
                try
                {
                    //加载菜单
                    XElement xml = XElement.Load(Server.MapPath("~/Views/Shared/Left.xml"));
                    var nd = from el in xml.Elements() select el;

                    model = from el in nd
                                select new Navigator
                                {
                                    // Each top-level element's title comes from its first
                                    // attribute, whatever that attribute is called, while Action
                                    // and Controller are looked up by name. Its child elements
                                    // become the Node entries under that menu item.
                                    Title = el.FirstAttribute.Value,
                                    Action = el.Attribute("Action").Value,
                                    Controller = el.Attribute("Controller").Value,
                                    NNode =  from e in el.Elements()
                                               select new Node{
                                                   Title = e.FirstAttribute.Value,
                                                   Action = e.Attribute("Action").Value,
                                                   Controller = e.Attribute("Controller").Value
                                               }
                                   };

                    // The expiry is absolute, so after a miss the menu is rebuilt at most every 30
                    // minutes, and edits to Left.xml show only once the entry expires or is
                    // removed.
                    var absoluteExpiration = System.DateTime.Now.AddMinutes(30);
                    _msCache.Set("LeftMenu", model, absoluteExpiration);
                    return View(model);
                }
                catch(Exception ex)
                {
                    ModelState.AddModelError("Error", ex.Message);
                }
            }
            else
            {
                return View(model);
            }
            // Reached only when loading the menu threw; the error added to ModelState does not
            // survive the redirect.
            return RedirectToAction("Index", "Account");
        }

        //
        // /admin/Admin/Right
        public ActionResult Right()
        {
            return View();
        }

        //
        // /admin/Admin/Down
        public ActionResult Down()
        {
            return View();
        }

        public ActionResult ManageIndex()
        {
            return View();
        }

        public ActionResult ManageLeft()
        {
            return View();
        }
    }
}
