using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Hosting;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using MvcShop.Models.Repositories;
using MvcShop.Models.Tests;
using Npgsql;

namespace MvcShop.MVC.Tests
{
    /// <summary>
    /// Sets the test run up as the site's application: Mono then reads the configuration from the
    /// site's Web.config (not App.config, once System.Web is touched) and maps "~/" to the web root;
    /// the container is built as Application_Start builds it. The data access runs on a database of
    /// its own (the site's, with "_webtest" appended), recreated from the schema for every run.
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
            var builder = new NpgsqlConnectionStringBuilder(ConfigurationManager.ConnectionStrings["ApplicationServices"].ConnectionString);
            builder.Database += "_webtest";
            var connectionString = builder.ConnectionString;
            TestDatabase.Recreate(connectionString, Path.Combine(Root, "bin"));
            BaseRepository.conn = BaseRepository.GetEntityConnection(connectionString);
            MvcApplication.RegisterIoc();
            HttpContext.Current = null;
        }
    }
}
