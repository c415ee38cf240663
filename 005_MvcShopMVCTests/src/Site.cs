using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Hosting;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace MvcShop.MVC.Tests
{
    /// <summary>
    /// Sets the test run up as the site's application: Mono then reads the configuration from the
    /// site's Web.config (not App.config, once System.Web is touched) and maps "~/" to the web root;
    /// the container is built as Application_Start builds it.
    /// </summary>
    [TestClass]
    public static class Site
    {
        public static readonly string Root = typeof(Site).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>()
            .Single(a => a.Key == "WebRoot").Value;

        [AssemblyInitialize]
        public static void Start(TestContext testContext)
        {
            AppDomain.CurrentDomain.SetData(".appPath", Root);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".:!MonoAspNetHostedApp!:.", "yes");
            HttpContext.Current = new HttpContext(new SimpleWorkerRequest("", "", TextWriter.Null));
            MvcApplication.RegisterIoc();
            HttpContext.Current = null;
        }
    }
}
