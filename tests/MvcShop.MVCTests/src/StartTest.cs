/*
 * Resolves every concrete IController type in the web assembly from MvcApplication.Container and
 * releases each one. It then checks that a resolved HomeController carries the configured shop
 * name and copies it into ViewData.
 */
using System.Linq;
using System.Web.Mvc;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using MvcShop.MVC.Controllers;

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
            var container = MvcApplication.Container;
            var controllers = typeof(MvcApplication).Assembly.GetTypes()
                .Where(t => typeof(IController).IsAssignableFrom(t) && !t.IsAbstract).ToList();
            // Requiring more than twenty controllers makes an empty or partial type scan fail
            // rather than pass with nothing checked.
            Assert.IsTrue(controllers.Count > 20);
            foreach (var type in controllers)
            {
                var controller = container.Resolve(type);
                Assert.IsInstanceOfType(controller, type);
                // Each resolved controller is released back to the container once it has been
                // checked.
                container.Release(controller);
            }

            var home = container.Resolve<HomeController>();
            Assert.AreEqual("MvcShop 网上商城", home.BaseControllerService.ShopName);
            // The page title in ViewData is expected to equal the shop name as soon as the
            // controller is resolved.
            Assert.AreEqual(home.BaseControllerService.ShopName, home.ViewData["Page_Title"]);
            container.Release(home);
        }
    }
}
