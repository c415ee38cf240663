/*
 * Boots the web application. At start it registers areas, then routes, then builds the Castle
 * Windsor container from ShopIoc.config. That container becomes the source of controllers and of
 * the common service locator. It is held in a static field and exposed through Container for code
 * such as the static Cache helper. Unhandled errors become a request to ErrorController, with the
 * action picked by HTTP status code, and the container is disposed when the application ends.
 */
using System;
using System.Diagnostics;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using Castle.Windsor;
using Castle.Windsor.Configuration.Interpreters;
using MvcShop.MVC.Controllers;
using MvcShop.MVC.IOC;
using MvcShop.MVC.IoC;
using CommonServiceLocator;
using System.Linq.Expressions;
using System.Web.SessionState;

namespace MvcShop.MVC
{
    // 注意: 有关启用 IIS6 或 IIS7 经典模式的说明，
    // 请访问 http://go.microsoft.com/?LinkId=9394801

    [DebuggerStepThrough]
    public class MvcApplication : System.Web.HttpApplication
    {
        /// <summary>
        /// Built once by RegisterIoc. Application_Error and Application_End both rely on it being
        /// set.
        /// </summary>
        private static IWindsorContainer container;
        private static ServiceLocatorProvider cc;

        public static IWindsorContainer Container
        {
            get { return container; }
        }


        /// <summary>
        /// Routes are tried in order, so the specific patterns must stay above Default, which would
        /// otherwise match them first. For example, Product/Get-12-345.htm reaches Product/Index
        /// with gategoryId 12 and productId 345, and Product/GetList-7.htm reaches
        /// Search/ListProducts.
        /// </summary>
        public static void RegisterRoutes(RouteCollection routes)
        {
            // Keeps .axd handler requests out of MVC routing.
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
            // 路由到相应的控制器.
            routes.MapRoute(
                "Account",
                "Account/{action}",
                new { controller = "LoinAccount", action = "Index" }
                );

            // 前台——商品
            routes.MapRoute(
                "Products",
                "Product/Get-{gategoryId}-{productId}.htm",
                new { controller = "Product", action = "Index" },
                new { gategoryId = @"\d+", productId = @"\d+" }
            );

            // 前台——商品列表
            routes.MapRoute(
                "ProductList",
                "Product/GetList-{gategoryId}.htm",
                new { controller = "Search", action = "ListProducts" },
                new { gategoryId = @"\d+" }
            );


            //广告列表.
            routes.MapRoute(
            "ads",
            "Ads/{action}/{id}/{num}",
            new { controller = "Ads", action = "ListAd" },
             new { id = @"\d+" }
            );

            // 前台——新闻内容
            routes.MapRoute(
                "News",
                "News/Get_{newsId}/{year}/{month}/{day}.htm",
                new { controller = "News", action = "Index" }
            );

            // Catch-all route: /Home/About maps to HomeController.About, and an empty path gives
            // Home/Index with an empty id.
            routes.MapRoute(
                "Default",                                              // Route name
                "{controller}/{action}/{id}",                           // URL with parameters
                new { controller = "Home", action = "Index", id = "" }  // Parameter defaults
            );

        }

        public static void RegisterIoc()
        {


            // The null check stops a second call from building a new container, but the
            // registration steps below run on every call.
            if (container == null)
            {
                container = new WindsorContainer(
                     new XmlInterpreter(
                         HttpContext.Current.Server.MapPath("~/Configuration/ShopIoc.config")
                     )
                 );
            }
            // AddContainer adds further registrations on top of those read from the XML file.
            AddContainer.ConfigureContainer(container);
            // The locator is fetched from the container each time ServiceLocator asks for its
            // provider.
            ServiceLocator.SetLocatorProvider(delegate { return container.Resolve<IServiceLocator>(); });
            // From here on, controllers and their constructor dependencies are created by the
            // container.
            ControllerBuilder.Current.SetControllerFactory(new WindsorControllerFactory(container));
        }



        protected void Application_Start()
        {
            // Areas register first, so their routes sit ahead of the main ones. IoC comes last and
            // must finish before the first request creates a controller.
            AreaRegistration.RegisterAllAreas();


            RegisterRoutes(RouteTable.Routes);

            RegisterIoc();
        }

        protected void Application_Error(object sender, EventArgs e)
        {
            Exception exception = Server.GetLastError();

            // Discards any partial output so only the error page is sent.
            Response.Clear();

            HttpException httpException = exception as HttpException;

            RouteData routeData = new RouteData();

            routeData.Values.Add("controller", "Error");

            // Non-HTTP exceptions go to Error/Index. HTTP ones are split by status code: for
            // example, 404 goes to HttpError404 and 403 goes to General.
            if (httpException == null)
            {
                routeData.Values.Add("action", "Index");
            }
            else //It's an Http Exception, Let's handle it.

            {
                switch (httpException.GetHttpCode())
                {
                    case 404:
                        // Page not found.
                        routeData.Values.Add("action", "HttpError404");
                        break;
                    case 500:
                        // Server error.
                        routeData.Values.Add("action", "HttpError500");
                        break;
                    default:
                        routeData.Values.Add("action", "General");
                        break;
                }
            }
            // The message travels as the route value "error", which the chosen action can bind as
            // a parameter.
            routeData.Values.Add("error", exception.Message);

            // Clear the error on server.

            Server.ClearError();

            // The controller is built by hand rather than by the factory, so its
            // BaseControllerService is set from the container here. It then runs on the current
            // context with the route data built above.
            IController controller = new ErrorController { BaseControllerService = container.Resolve<Services.IBaseControllerService>() };
            controller.Execute(new RequestContext(new HttpContextWrapper(Context), routeData));
        }



        protected void Application_End()
        {
            // Disposes the container and the components it tracks.
            container.Dispose();
        }

    }
}
