using System;
using System.Web;
using System.Web.Mvc;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using MvcShop.MVC.Filters;

namespace MvcShop.MVC.Tests
{
    /// <summary>
    /// The action filters that rest on the same CompressResponse and CacheResponseFor as resources.axd.
    /// </summary>
    [TestClass]
    public class FiltersTest
    {
        [TestMethod]
        public void CompressGzipsTheResultForAClientThatAcceptsIt()
        {
            var request = new SiteRequest("Home/Index", "", "Accept-Encoding", "gzip");
            request.Context.Response.Write("<p>page</p>");
            Compress().OnResultExecuted(new ResultExecutedContext { HttpContext = new HttpContextWrapper(request.Context) });

            Assert.AreEqual("<p>page</p>", request.End());
            Assert.AreEqual("gzip", request.Headers["Content-Encoding"]);
        }

        [TestMethod]
        public void CompressLeavesAFailedResultAlone()
        {
            var request = new SiteRequest("Home/Index", "", "Accept-Encoding", "gzip");
            Compress().OnResultExecuted(new ResultExecutedContext { HttpContext = new HttpContextWrapper(request.Context), Exception = new Exception() });

            request.End();
            Assert.IsFalse(request.Headers.ContainsKey("Content-Encoding"));
        }

        [TestMethod]
        public void ShopCacheLetsClientsCacheThePageForItsDuration()
        {
            var request = new SiteRequest("Home/Index", "");
            new ShopCacheAttribute().OnActionExecuting(new ActionExecutingContext { HttpContext = new HttpContextWrapper(request.Context) });

            request.End();
            StringAssert.Contains(request.Headers["Cache-Control"], "public, max-age=1800");
            Assert.IsFalse(string.IsNullOrEmpty(request.Headers["ETag"]));
        }

        private static CompressAttribute_Accessor Compress()
        {
            return CompressAttribute_Accessor.AttachShadow(Activator.CreateInstance(CompressAttribute_Accessor.ShadowedType.ReferencedType));
        }
    }
}
