using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Castle.Windsor;
using Castle.Windsor.Configuration.Interpreters;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using MvcShop.MVC.Controllers;
using MvcShop.MVC.IOC;

namespace MvcShop.MVC.Tests
{
    /// <summary>
    /// The start of the site: the container that RegisterIoc builds from ShopIoc.config and AddContainer.
    /// </summary>
    [TestClass]
    public class StartTest
    {
        [TestMethod]
        public void ContainerFromShopIocResolvesEveryController()
        {
            // With a current HttpContext, Mono reads the configuration as a web application's, not App.config.
            HttpContext.Current = null;
            var config = Path.Combine(Site.Root, "Configuration/ShopIoc.config");
            var container = AddContainer.ConfigureContainer(new WindsorContainer(new XmlInterpreter(config)));

            var controllers = typeof(MvcApplication).Assembly.GetTypes()
                .Where(t => typeof(IController).IsAssignableFrom(t) && !t.IsAbstract).ToList();
            Assert.IsTrue(controllers.Count > 20);
            foreach (var type in controllers)
            {
                var controller = container.Resolve(type);
                Assert.IsInstanceOfType(controller, type);
                container.Release(controller);
            }

            var home = container.Resolve<HomeController>();
            Assert.AreEqual("MvcShop 网上商城", home.BaseControllerService.ShopName);
            Assert.AreEqual(home.BaseControllerService.ShopName, home.ViewData["Page_Title"]);
        }
    }
}
