/*
 * Exercises the public storefront: category listing, search, product pages, link helpers, big
 * images, the cart, ad scripts and the guarded test-data actions. Controllers are built as a
 * visitor through MemberAreaTest.Controller, so each one gets a fresh session and replaces
 * HttpContext.Current. Test rows are created through container repositories and saved at once by
 * Save. Their names carry Tag so that counts and lookups only meet this run's data. Routes are
 * registered once for the class, and caches are cleared before tests that need freshly saved rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Web.Routing;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using MvcShop.Core.Architecture.Cache;
using MvcShop.Models;
using MvcShop.Models.Repositories;
using MvcShop.Models.ViewDataModels;
using MvcShop.MVC.Areas.Users.Controllers;
using MvcShop.MVC.Controllers;
using MvcShop.MVC.HtmlHelpers;

namespace MvcShop.MVC.Tests.Controllers
{
    /// <summary>
    /// The storefront's jobs through their controllers as the site's container builds them, each on
    /// data of its own (names carry Tag).
    /// </summary>
    [TestClass]
    public class StorefrontTest
    {
        /// <summary>
        /// The tag is "sf" plus 8 hex digits of a GUID, fixed for the process, and it prefixes
        /// names, user names and remark bodies.
        /// </summary>
        internal static readonly string Tag = "sf" + Guid.NewGuid().ToString("N").Substring(0, 8);

        [ClassInitialize]
        public static void Routes(TestContext context)
        {
            // The routes are registered only when "Default" is missing, so class setup run twice
            // in one process adds nothing twice; link helpers and redirects need them.
            if (RouteTable.Routes["Default"] == null) MvcApplication.RegisterRoutes(RouteTable.Routes);
        }

        /// <summary>
        /// Adds and saves at once, then returns the same entity so callers can read the ids the
        /// store assigned.
        /// </summary>
        internal static T Save<T>(IRepository<T> repository, T entity)
        {
            repository.Add(entity);
            repository.SaveChanges();
            return entity;
        }

        private static T Controller<T>() where T : Controller
        {
            // Builds the controller as a visitor, with no user on the request.
            return MemberAreaTest.Controller<T>(null);
        }

        private static FrontProductViewData Model(ActionResult result)
        {
            // The casts fail the test unless the action rendered a view with a
            // FrontProductViewData model.
            return (FrontProductViewData)((ViewResult)result).ViewData.Model;
        }

        private static Product NewProduct(int categoryId, string name, decimal price, int stock)
        {
            return Save(MemberAreaTest.Repository<IProductRepository<Product>>(), new Product { CategoryId = categoryId, ProductName = name,
                KeyWord = name, SeoDescription = name, Description = name, SellPrice = price, Stock = stock, Position = 1, ShelvesTime = DateTime.Now });
        }

        private static List<Remark> NewRemarks(int productId, int count)
        {
            var repository = MemberAreaTest.Repository<IRemarkRepository<Remark>>();
            // Creates count reviews of type 1 with bodies Tag1 to TagN, written in one
            // SaveChanges; the returned list is later used for their ids.
            var remarks = Enumerable.Range(1, count)
                .Select(i => new Remark { ProductId = productId, UserName = Tag, Body = Tag + i, RemarkType = 1, DateTime = DateTime.Now }).ToList();
            remarks.ForEach(repository.Add);
            repository.SaveChanges();
            return remarks;
        }

        [TestMethod]
        public void CategoryPageListsItsSubcategoriesProductsWithFiltersAndPaging()
        {
            var categories = MemberAreaTest.Repository<ICategoryRepository<Category>>();
            // A parent and a child category are created; the child's 25 products are priced 101 to
            // 125, with stock i % 2, so only the odd ones are in stock.
            var parent = Save(categories, new Category { CategoryName = Tag, ParentId = 0, Position = 1 });
            var child = Save(categories, new Category { CategoryName = Tag, ParentId = parent.CategoryId, Position = 1 });
            for (var i = 1; i <= 25; i++) NewProduct(child.CategoryId, Tag + i, 100 + i, i % 2);

            // Listing the parent also shows the child's products: 25 products at 24 a page,
            // cheapest first, leave only the dearest, Tag25, on page 2.
            var page2 = Model(Controller<SearchController>().ListProducts(parent.CategoryId, null, 2, 0, 0, "PriceASC", false, "List"));
            Assert.AreEqual(25, page2.Count);
            Assert.AreEqual(2, page2.Total);
            Assert.AreEqual(Tag + 25, page2.FProductList.Single().ProductName);

            // Bounds of 110 and 120 with the in-stock filter, dearest first, leave the odd
            // products priced 119 down to 111.
            var inStock = Model(Controller<SearchController>().ListProducts(parent.CategoryId, null, 1, 110, 120, "PriceDESC", true, "List"));
            CollectionAssert.AreEqual(new[] { 19, 17, 15, 13, 11 }.Select(i => Tag + i).ToList(), inStock.FProductList.Select(p => p.ProductName).ToList());
        }

        [TestMethod]
        public void SearchFindsTheKeywordAndRecordsItForSuggestionsAndHotKeywordLinks()
        {
            // The word is new to every run, so the search can hit only this product.
            var word = "q" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var product = NewProduct(1, word + "相机", 50, 1);

            var found = Model(Controller<SearchController>().Index(0, word, 1, 0, 0, "Default", false, "List"));
            Assert.AreEqual(product.ProductId, found.FProductList.Single().ProductId);
            // The first five characters of the word bring back the full word, recorded by the
            // search just made.
            Assert.AreEqual(word, ((IEnumerable<string>)Controller<SearchController>().ResultKeywords(word.Substring(0, 5)).Data).Single());

            // The cached hot keywords are dropped so the links are rebuilt from stored keywords
            // rather than an earlier cached list.
            MemberAreaTest.Repository<IMsCache>().Remove("KeyWords");
            // GetDefaultKeyWrod is on the gift-card controller, and its content holds links of the
            // form /Search/Q?keywords=.
            var links = ((ContentResult)Controller<UsersGiftCardController>().GetDefaultKeyWrod()).Content;
            StringAssert.Contains(links, "/Search/Q?keywords=");
        }

        [TestMethod]
        public void SearchCountsAWordOnItsFirstPageOnly()
        {
            var word = "q" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // A search made on page 2 records nothing, so the word is never suggested.
            Controller<SearchController>().Index(0, word, 2, 0, 0, "Default", false, "List");
            Assert.AreEqual(0, ((IEnumerable<string>)Controller<SearchController>().ResultKeywords(word).Data).Count());
        }

        [TestMethod]
        public void SearchWithoutKeywordsListsTheCategory()
        {
            var category = Save(MemberAreaTest.Repository<ICategoryRepository<Category>>(), new Category { CategoryName = Tag, ParentId = 0, Position = 1 });
            var product = NewProduct(category.CategoryId, Tag + "分类", 10, 1);
            // With no keyword, the category id alone selects the products, here the single one
            // just saved.
            var listed = Model(Controller<SearchController>().Index(category.CategoryId, null, 1, 0, 0, "Default", false, "List"));
            Assert.AreEqual(product.ProductId, listed.FProductList.Single().ProductId);
        }

        [TestMethod]
        public void ProductPageShowsImagesPropertiesReviewsAndTheViewedProduct()
        {
            var product = NewProduct(1, Tag + "详情", 10, 1);
            Save(MemberAreaTest.Repository<IProduct_ImageRepository<Product_Image>>(), new Product_Image { ProductId = product.ProductId, ImageAddress = "uploads/" + Tag + ".png" });
            var property = Save(MemberAreaTest.Repository<IProduct_propertyRepository<Product_property>>(), new Product_property { PropertyName = Tag });
            Save(MemberAreaTest.Repository<IProduct_propertys_contentRepository<Product_propertys_content>>(),
                new Product_propertys_content { ProductId = product.ProductId, PropertyId = property.Product_propertyId, PropertyContent = "红色" });
            // Twenty-two reviews are added to check the count against the page's share.
            NewRemarks(product.ProductId, 22);

            var controller = Controller<ProductController>();
            var page = Model(controller.Index(1, product.ProductId));
            Assert.AreEqual("uploads/" + Tag + ".png", page.FrontProductImages.Single().ImageAddress);
            Assert.AreEqual("红色", page.PPCModels.Single().PropertyContent);
            // All 22 reviews are counted, but the product page shows only 20.
            Assert.AreEqual(22, page.RemarkCount);
            Assert.AreEqual(20, page.Remarks.Count());
            // The viewed product is written to the ProductList cookie as its id, its name and 1,
            // separated by ψ.
            Assert.AreEqual(product.ProductId + "ψ" + product.ProductName + "ψ1", controller.Response.Cookies["ProductList"]["productId"]);
        }

        [TestMethod]
        public void LinksCarryTheValuesThatTheirRoutesAndActionsRead()
        {
            var url = Controller<ProductController>().Url;
            // Product links take the Get-{id}-{n}.htm form; a null second argument to ToAds gives
            // the single-ad route instead of the list route.
            Assert.AreEqual("/Product/Get-4-1.htm", url.ToProduct(4, 1));
            Assert.AreEqual("/Product/UpdateSC/1?quantity=2", url.ToShoppingCart(1, 2));
            Assert.AreEqual("/Ads/ListAd/101/3", url.ToAds("101", 3));
            Assert.AreEqual("/Ads/SingleAd/101", url.ToAds("101", null));
        }

        [TestMethod]
        public void BigImageIsServedFromTheSiteFolderOnly()
        {
            var product = Controller<ProductController>();
            // A path inside the site folder gives a file joined to the base directory and typed by
            // its extension (.png gives image/png); a path climbing out with ../ redirects to
            // HttpError404.
            var image = (FilePathResult)product.ShowBigImg("uploads/" + Tag + ".png");
            Assert.AreEqual(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "uploads/" + Tag + ".png"), image.FileName);
            Assert.AreEqual("image/png", image.ContentType);
            Assert.AreEqual("HttpError404", ((RedirectToRouteResult)product.ShowBigImg("../" + Tag + ".png")).RouteValues["action"]);
        }

        [TestMethod]
        public void ProductPagesAskedAtTheSameTimeAllAnswer()
        {
            var product = NewProduct(1, Tag + "并发", 10, 1);
            // Sixteen requests for the same product run on up to eight threads, each with its own
            // controller; an assert failing inside the lambda surfaces as an AggregateException
            // from Parallel.For.
            Parallel.For(0, 16, new ParallelOptions { MaxDegreeOfParallelism = 8 }, i =>
                Assert.AreEqual(product.ProductName, Model(Controller<ProductController>().Index(1, product.ProductId)).Product.ProductName));
        }

        [TestMethod]
        public void ReviewsArePagedFortyAPageNewestFirst()
        {
            var product = NewProduct(1, Tag + "评论", 10, 1);
            var remarks = NewRemarks(product.ProductId, 42);
            var page2 = Model(Controller<ProductController>().UserRemark(product.ProductId, 2));
            Assert.AreEqual(42, page2.Count);
            Assert.AreEqual(2, page2.Total);
            // Forty-two reviews at 40 a page make 2 pages; page 2 holds the two smallest ids,
            // largest first, as newest-first ordering implies.
            CollectionAssert.AreEqual(remarks.Select(r => r.RemarkId).OrderBy(id => id).Take(2).Reverse().ToList(), page2.Remarks.Select(r => r.RemarkId).ToList());
        }

        [TestMethod]
        public void CartAddsChangesRemovesAndEmpties()
        {
            var first = NewProduct(1, Tag + "甲", 10, 5);
            var second = NewProduct(1, Tag + "乙", 2.5m, 5);
            var cart = Controller<ProductController>();
            // The same controller, and so the same session, is kept for every cart call.
            Assert.AreEqual("1", ((FShoppingCart)((JsonResult)cart.ShoppingCart(first.ProductId, 1)).Data).CartSum);
            var added = (FShoppingCart)((JsonResult)cart.ShoppingCart(second.ProductId, 1)).Data;
            Assert.AreEqual("2", added.CartSum);
            // One unit at 10 and one at 2.50 give two lines, with 12.50 in MaxCount.
            Assert.AreEqual("12.50", added.MaxCount);
            var changed = new RouteValueDictionary(((JsonResult)cart.ShoppingCart(first.ProductId, 3)).Data);
            Assert.AreEqual("30.00", changed["MinCount"]);
            Assert.AreEqual("32.50", changed["MaxCount"]);
            // Product id 0 redirects to HttpError500.
            Assert.AreEqual("HttpError500", ((RedirectToRouteResult)cart.ShoppingCart(0, 1)).RouteValues["action"]);

            cart.DelProductToCart(first.ProductId);
            var left = (ShoppingCart)((ViewResult)cart.ShoppingCart()).ViewData.Model;
            Assert.AreEqual(second.ProductId, left.Products.Single().ProductId);
            // After the first product is removed, only the second is left, at a total of 2.5.
            Assert.AreEqual(2.5m, left.MaxCount);
            cart.DelAllCart();
            Assert.IsNull(cart.Session["ShoppingCart"]);
        }

        [TestMethod]
        public void AdSlotsAreWrittenAsScriptWithTheirLiveAdsOrTheForRentLink()
        {
            var random = new Random();
            // Random 8-digit marks name one slot that has ads and one that has none.
            string used = random.Next(10000000, 99999999).ToString(), free = random.Next(10000000, 99999999).ToString();
            var positions = MemberAreaTest.Repository<IAdPositionRepository<AdPosition>>();
            Save(positions, new AdPosition { Mark = used, Type = "Text", Description = Tag });
            Save(positions, new AdPosition { Mark = free, Type = "Text", Description = Tag });
            // The used slot gets ads ending in 1 and 2 days and one that ended a day ago.
            foreach (var days in new[] { 1, 2, -1 })
                Save(MemberAreaTest.Repository<IAdsRepository<Ads>>(), new Ads { Mark = used, Text = Tag + days, LinkUrl = "http://shop.example/" + days,
                    IsUsed = true, AddDate = DateTime.Now, EndDate = DateTime.Now.AddDays(days) });
            var cache = MemberAreaTest.Repository<IMsCache>();
            // Both ad caches are cleared so the new slots and ads are read from the store.
            cache.Remove("AdPList");
            cache.Remove("Adses");

            var ads = Controller<AdsController>();
            // The script lists only the two unexpired ads, the one ending sooner first, as
            // document.write of list items.
            Assert.AreEqual("document.write('<li><a href=\"http://shop.example/1\" target=\"_blank\">" + Tag + "1</a></li>"
                + "<li><a href=\"http://shop.example/2\" target=\"_blank\">" + Tag + "2</a></li>');", ads.ListAd(used, 5).Script);
            StringAssert.Contains(ads.SingleAd(used).Script, ">" + Tag + "1</a>");
            // A slot without ads writes a link to FreeAd carrying its mark.
            StringAssert.Contains(ads.ListAd(free, null).Script, "Ads/FreeAd?mark=" + free);
        }

        [TestMethod]
        public void DeveloperPageShowsACriteriaExpression()
        {
            Assert.AreEqual("it.A='a' AND it.B='b'", ((ContentResult)Controller<TestController>().CR()).Content);
        }

        [TestMethod]
        public void TestDataActionsAskAVisitorToLogOnFirst()
        {
            // The user count is taken before the calls, over every row whose UserId is not 0.
            var users = MemberAreaTest.Repository<IUserRepository<User>>().Count(new NotEqualCriteria("UserId", 0));
            // Each test-data action asked for by a visitor ends with 401, and the unchanged count
            // shows no users were created or deleted.
            foreach (var action in new[] { "CreateUser", "DelAllUser" })
                Assert.AreEqual(401, Invoked<TestUserController>(action), action);
            foreach (var action in new[] { "AddTestPro", "AddTestRem" })
                Assert.AreEqual(401, Invoked<ProductController>(action), action);
            Assert.AreEqual(users, MemberAreaTest.Repository<IUserRepository<User>>().Count(new NotEqualCriteria("UserId", 0)));
        }

        /// <summary>The status that a visitor's request for the action gets.</summary>
        private static int Invoked<T>(string action) where T : Controller
        {
            var controller = MemberAreaTest.Controller<T>(null);
            // An identity with an empty name is not authenticated, and giving one means User is
            // not null when filters read it.
            controller.HttpContext.User = new GenericPrincipal(new GenericIdentity(""), new string[0]);
            // The invoker runs the action's filters and then the action, as MVC would, leaving the
            // resulting status on the response.
            controller.ActionInvoker.InvokeAction(controller.ControllerContext, action);
            return controller.HttpContext.Response.StatusCode;
        }
    }
}
