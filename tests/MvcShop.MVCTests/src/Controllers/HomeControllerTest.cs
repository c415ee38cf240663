/*
 * Tests the storefront's home-page actions: the headline list and its news pages, the poll vote
 * sent by Ajax, and the site map and About pages. Controllers come from MemberAreaTest.Controller,
 * and rows are saved through StorefrontTest.Save with StorefrontTest.Tag in the text.
 * AjaxController swaps in a request context that marks the call as Ajax, and Message reads the
 * "msg" text out of a JSON result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using MvcShop.Core.Architecture.Cache;
using MvcShop.Models;
using MvcShop.Models.Repositories;
using MvcShop.Models.ViewDataModels;
using MvcShop.MVC.Controllers;

namespace MvcShop.MVC.Tests.Controllers
{
    /// <summary>
    /// HomeController 的摘要说明
    /// </summary>
    [TestClass]
    public class HomeControllerTest
    {
        /// <summary>
        /// MSTest creates the class through this public parameterless constructor. It has no setup
        /// of its own: the tests use the site's container (see Site).
        /// </summary>
        public HomeControllerTest()
        {
        }

        /// <summary>The home page's controller in an Ajax request, as the poll form's script sends it.</summary>
        private static HomeController AjaxController()
        {
            var home = MemberAreaTest.Controller<HomeController>(null);
            // MVC's Ajax check also reads X-Requested-With from the query string, so this request
            // counts as Ajax.
            var context = new SiteRequest("", "X-Requested-With=XMLHttpRequest").Context;
            // The new ControllerContext replaces the one set when the controller was built, so the
            // action sees the Ajax request.
            home.ControllerContext = new ControllerContext(new HttpContextWrapper(context), new RouteData(), home);
            return home;
        }

        private static string Message(ActionResult result)
        {
            // The JSON data is an anonymous object, and RouteValueDictionary turns its properties
            // into keys so "msg" can be read.
            return (string)new RouteValueDictionary(((JsonResult)result).Data)["msg"];
        }

        [TestMethod]
        public void HeadlinesAreListedNewestFirstAndEachOpensItsNewsPage()
        {
            var news = StorefrontTest.Save(MemberAreaTest.Repository<INewsRepository<News>>(),
                new News { Title = StorefrontTest.Tag + "新闻", Content = "<p>内容</p>", HeadLine = true, DateTime = DateTime.Now });
            // Removing the cached "NewsList" makes HotNews read the headlines afresh, so the item
            // just saved is included.
            MemberAreaTest.Repository<IMsCache>().Remove("NewsList");
            var headlines = (IEnumerable<NewsList>)((PartialViewResult)MemberAreaTest.Controller<HomeController>(null).HotNews()).ViewData.Model;
            // The new item being first shows the list is newest first.
            Assert.AreEqual(news.NewsId, headlines.First().NewsId);

            var page = (ViewResult)MemberAreaTest.Controller<NewsController>(null).Index(news.NewsId, 2010, 1, 1);
            Assert.AreEqual("<p>内容</p>", ((News)page.ViewData.Model).Content);
            Assert.AreEqual(news.Title, page.ViewData["Page_Title"]);
        }

        [TestMethod]
        public void PollVoteSentByAjaxIsCounted()
        {
            var options = MemberAreaTest.Repository<IPollOptionRepository<PollOption>>();
            // The option starts with 4 ballots, so one counted vote should leave 5.
            var option = StorefrontTest.Save(options, new PollOption { OId = 0, Options = StorefrontTest.Tag, Color = "ff0000", Ballots = 4 });
            Assert.AreEqual("提交成功。谢谢您的参与！", Message(AjaxController().HeadlePoll(new[] { option.PollOptionId })));
            // A new repository rereads the stored count rather than the object saved above.
            Assert.AreEqual(5, MemberAreaTest.Repository<IPollOptionRepository<PollOption>>().Find(option.PollOptionId).Ballots);
        }

        [TestMethod]
        public void PollRefusesAPostThatIsNotAjaxOrChoosesNothing()
        {
            // A non-Ajax post is answered with a redirect to the HttpError404 action.
            var result = (RedirectToRouteResult)MemberAreaTest.Controller<HomeController>(null).HeadlePoll(new[] { 1 });
            Assert.AreEqual("HttpError404", result.RouteValues["action"]);
            // An Ajax post with no options chosen gets the prompt to pick one.
            Assert.AreEqual("请选择调查项。", Message(AjaxController().HeadlePoll(null)));
        }

        [TestMethod]
        public void SiteMapShowsTheSiteMapFileAndAboutHasItsPage()
        {
            var home = MemberAreaTest.Controller<HomeController>(null);
            var root = (SiteMapNode)((ViewResult)home.Sitemap()).ViewData.Model;
            Assert.AreEqual("首页", root.Title);
            CollectionAssert.Contains(root.ChildNodes.Cast<SiteMapNode>().Select(n => n.Url).ToList(), "/Home/About");
            // An empty ViewName means the view is found by the action's own name.
            Assert.AreEqual("", ((ViewResult)home.About()).ViewName);
        }
    }
}
