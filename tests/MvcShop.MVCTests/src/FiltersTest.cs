/*
 * Drives the site's action filters directly against a SiteRequest: each filter gets the request's
 * Context through an HttpContextWrapper, and End returns the written body and fills Headers. The
 * compression and caching checks read headers after End. The ShopCache helper reads the status
 * from the response before End. The anti-forgery check takes a token from the register action in
 * one session and posts it back in that session. It then builds a fresh controller, and with it a
 * fresh HttpContext.Current and session, and expects the same token to be refused there.
 */
using System;
using System.Text;
using System.Web;
using System.Web.Mvc;
using System.Web.SessionState;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using MvcShop.Extensions;
using MvcShop.Extensions.Encryption;
using MvcShop.MVC.Controllers;
using MvcShop.MVC.Filters;
using MvcShop.MVC.Tests.Controllers;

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
            // The Accept-Encoding header is what lets the filter choose gzip. The body is written
            // before the filter runs, and the assertion expects End to hand back the decoded text.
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
            // With Exception set on the context, no Content-Encoding header is expected, even
            // though the client accepts gzip.
            Compress().OnResultExecuted(new ResultExecutedContext { HttpContext = new HttpContextWrapper(request.Context), Exception = new Exception() });

            request.End();
            Assert.IsFalse(request.Headers.ContainsKey("Content-Encoding"));
        }

        [TestMethod]
        public void ShopCacheLetsClientsCacheThePageForItsDuration()
        {
            var request = new SiteRequest("Home/Index", "");
            // Only OnActionExecuting runs, and it alone is expected to set the public cache
            // headers and an ETag; 1800 seconds is thirty minutes.
            new ShopCacheAttribute().OnActionExecuting(new ActionExecutingContext { HttpContext = new HttpContextWrapper(request.Context) });

            request.End();
            StringAssert.Contains(request.Headers["Cache-Control"], "public, max-age=1800");
            Assert.IsFalse(string.IsNullOrEmpty(request.Headers["ETag"]));
        }

        [TestMethod]
        public void ShopCacheAnswersNotModifiedOnlyWithinItsDuration()
        {
            // Ten minutes ago is inside the thirty-minute max-age, so the answer is 304. One hour
            // and thirty seconds ago is past it, so the answer is 200.
            Assert.AreEqual(304, ShopCache(DateTime.UtcNow.AddMinutes(-10)));
            Assert.AreEqual(200, ShopCache(DateTime.UtcNow.AddHours(-1).AddSeconds(-30)));
        }

        /// <summary>The status that ShopCache gives a request whose copy was modified at the given time.</summary>
        private static int ShopCache(DateTime modifiedSince)
        {
            // The "r" format gives the RFC 1123 date form that If-Modified-Since carries. The
            // status is read without End, so it is whatever the filter left on the response.
            var request = new SiteRequest("Home/Index", "", "If-Modified-Since", modifiedSince.ToString("r"));
            new ShopCacheAttribute().OnActionExecuting(new ActionExecutingContext { HttpContext = new HttpContextWrapper(request.Context) });
            return request.Context.Response.StatusCode;
        }

        [TestMethod]
        public void AntiForgeryTakesAFormTokenOnlyInTheSessionThatGotIt()
        {
            // Each MemberAreaTest.Controller call is relied on to leave a new HttpContext.Current
            // with its own session, which is then read back from that context.
            var account = MemberAreaTest.Controller<LoinAccountController>(null);
            account.Register();
            // Register leaves the form token in ViewData["value"].
            var token = (string)account.ViewData["value"];
            // This first post uses the session the token was issued in, so no exception is
            // expected.
            Post(token, SessionStateUtility.GetHttpSessionStateFromContext(HttpContext.Current));

            // This second controller only serves to replace the current context, so the next post
            // carries a session that never saw the token.
            MemberAreaTest.Controller<LoinAccountController>(null);
            Assert.ThrowsException<HttpAntiForgeryException>(() => Post(token, SessionStateUtility.GetHttpSessionStateFromContext(HttpContext.Current)));
        }

        /// <summary>Runs the register form's AntiForgeryFilter on a post of the token in the given session.</summary>
        private static void Post(string token, IHttpSessionState session)
        {
            // The body is a single form field named by AntiForgeryToken.TicksName that holds the
            // URL-encoded token. ASCII is enough because UrlEncode leaves only ASCII characters.
            var post = new BackOfficeTest.PostRequest("application/x-www-form-urlencoded",
                Encoding.ASCII.GetBytes(AntiForgeryToken.TicksName + "=" + HttpUtility.UrlEncode(token)));
            // The given session is attached to the post's context, and that context is made
            // current, so the filter sees that session and not whatever context was current
            // before.
            SessionStateUtility.AddHttpSessionStateToContext(post.Context, session);
            HttpContext.Current = post.Context;
            // AntiForgeryFilterStandard.Register selects the register form's rule, and a refused
            // token surfaces as HttpAntiForgeryException.
            new AntiForgeryFilter(AntiForgeryFilterStandard.Register).OnActionExecuting(new ActionExecutingContext { HttpContext = new HttpContextWrapper(post.Context) });
        }

        private static CompressAttribute_Accessor Compress()
        {
            // Creates an instance of the shadowed attribute type by reflection and attaches the
            // accessor to it, which exposes OnResultExecuted to these checks.
            return CompressAttribute_Accessor.AttachShadow(Activator.CreateInstance(CompressAttribute_Accessor.ShadowedType.ReferencedType));
        }
    }
}
