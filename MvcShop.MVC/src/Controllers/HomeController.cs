/*
 * Builds the storefront home page from partial views. Index is a static shell cached on the
 * client. The child actions fill it with bargain, hot-selling, recommended and newly shelved
 * products, headline news, the category navigator and the current online poll. The product and
 * news lists follow one pattern: try an IMsCache key, and on a miss query the service or
 * repository and store the result for one day. HeadlePoll is the AJAX target that records poll
 * votes.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using MvcShop.Core.Architecture.Cache;
using MvcShop.Extensions;
using MvcShop.Models;
using MvcShop.Models.Repositories;
using MvcShop.Models.Services;
using MvcShop.Models.ViewDataModels;
using System.Linq.Expressions;


namespace MvcShop.MVC.Controllers
{
    /// <summary>
    /// HandleError renders the shared Error view for exceptions thrown in these actions when custom
    /// errors are on.
    /// </summary>
    [HandleError]
    public class HomeController : BaseController
    {
        private readonly IProductRepository<Product> _productRepository;
        private readonly ICategoryRepository<Category> _categoryRepository;
        private readonly IProductsService _productsService;
        private readonly INewsRepository<News> _newsRepository;
        private readonly IOnlinePollRepository<OnlinePoll> _oPollRepository;
        private IPollOptionRepository<PollOption> _pollOpRepository;

        private IMsCache _msCache;

        public HomeController(IProductRepository<Product> productRepository,
                              ICategoryRepository<Category> categoryRepository,
                              IProductsService productsService,
                              INewsRepository<News> newsRepository,
                              IOnlinePollRepository<OnlinePoll> oPollRepository,
                              IPollOptionRepository<PollOption> pollOpRepository,
                              IMsCache msCache)
        {
            _productRepository = productRepository;
            _categoryRepository = categoryRepository;
            _productsService = productsService;
            _newsRepository = newsRepository;
            _oPollRepository = oPollRepository;
            _pollOpRepository = pollOpRepository;

            _msCache = msCache;
        }

        //首页：整个静态.
        [OutputCache(Duration = 3600, Location = OutputCacheLocation.Client, VaryByParam = "none")]
        public ActionResult Index()
        {
            // Only the browser caches this response, for 3600 seconds, with one entry for all
            // query strings.
            return View();
        }

        public ActionResult Bargain()
        {
            IEnumerable<FProductList> fproducts;
            if (!_msCache.TryGet<IEnumerable<FProductList>>("BargainProducts", out fproducts))                  //here ，判断数据是否已经缓存
            {
                try
                {
                    // Takes page 1 of 6 products in the bargain position, newest ShelvesTime
                    // first. The result is cached under BargainProducts until one day after the
                    // miss.
                    fproducts = _productsService.GetProByKeyWord(new EqualCriteria("Position", (int)PositionType.特价商品), 1, 6, new Order(OrderType.Desc, "ShelvesTime"));
                    DateTime expireTime = DateTime.Now.AddDays(1);
                    _msCache.Set<IEnumerable<FProductList>>("BargainProducts", fproducts, expireTime);
                }
                catch (Exception ex)
                {
                    // Rethrows with only the message, so HandleError or Application_Error sees a
                    // plain Exception rather than the original type.
                    throw new Exception(ex.Message);
                }
            }
            return PartialView(fproducts);
        }

        public ActionResult HotSell()
        {
            IEnumerable<FProductList> fproducts;
            if (!_msCache.TryGet<IEnumerable<FProductList>>("HotSellProducts", out fproducts))                  //here ，判断数据是否已经缓存
            {
                try
                {
                    // Takes 9 products in the hot position, ordered by SellAmount descending and
                    // cached under their own key. They are rendered with the Bargain partial, so
                    // both lists share one layout.
                    fproducts = _productsService.GetProByKeyWord(new EqualCriteria("Position", (int)PositionType.热门商品), 1, 9, new Order(OrderType.Desc, "SellAmount"));
                    DateTime expireTime = DateTime.Now.AddDays(1);
                    _msCache.Set<IEnumerable<FProductList>>("HotSellProducts", fproducts, expireTime);
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return PartialView("Bargain", fproducts);
        }

        public ActionResult HotNews()
        {
            IEnumerable<NewsList> newsList;
            if (!_msCache.TryGet<IEnumerable<NewsList>>("NewsList", out newsList))                  //here ，判断数据是否已经缓存
            {
                try
                {
                    newsList = _newsRepository.GetHeadLine(10);                                     //最新最热的10条新闻。
                    DateTime expireTime = DateTime.Now.AddDays(1);
                    _msCache.Set<IEnumerable<NewsList>>("NewsList", newsList, expireTime);

                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            // On a hit, the cached list is rendered without touching the repository.
            return PartialView(newsList);
        }

        public ActionResult DefaultCategorise()
        {
            // The category navigator is read on every call; this action does no caching.
            var sCategorys = _categoryRepository.GetCNavigator();
            return PartialView(sCategorys);
        }

        public ActionResult Recommend()
        {
            IEnumerable<ProductList> fproducts;
            if (!_msCache.TryGet<IEnumerable<ProductList>>("RecommendProducts", out fproducts))                  //here ，判断数据是否已经缓存
            {
                try
                {
                    // Uses GetProductList and the ProductList type, unlike the two lists above. It
                    // takes 10 items ordered by ProductId descending.
                    fproducts = _productsService.GetProductList(new EqualCriteria("Position", (int)PositionType.推荐商品), 1, 10, new Order(OrderType.Desc, "ProductId"));
                    DateTime expireTime = DateTime.Now.AddDays(1);
                    _msCache.Set<IEnumerable<ProductList>>("RecommendProducts", fproducts, expireTime);
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return PartialView("ProductList", fproducts);
        }

        public ActionResult JustShelves()
        {
            IEnumerable<ProductList> Products;
            if (!_msCache.TryGet<IEnumerable<ProductList>>("JustShelvesProducts", out Products))                  //here ，判断数据是否已经缓存
            {
                try
                {
                    // Same as Recommend, but for the newly shelved position and ordered by
                    // ShelvesTime.
                    Products = _productsService.GetProductList(new EqualCriteria("Position", (int)PositionType.最新上架), 1, 10, new Order(OrderType.Desc, "ShelvesTime"));
                    DateTime expireTime = DateTime.Now.AddDays(1);
                    _msCache.Set<IEnumerable<ProductList>>("JustShelvesProducts", Products, expireTime);
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return PartialView("ProductList", Products);
        }

        public ActionResult DefaultOnlinePoll()
        {                   
            // Stays null when there is no default poll. The partial then receives a null model and
            // no Subject or Selectmode entries.
            IEnumerable<PollOption> pollO = null;
            OnlinePoll oPoll = _oPollRepository.GetDefault();
            if (oPoll != null)
            {
                ViewData["Subject"] = oPoll.Subject;
                // Trim strips surrounding spaces before the view reads the mode; a null Selectmode
                // would throw here.
                ViewData["Selectmode"] = oPoll.Selectmode.Trim();
                // Options are matched by OId equal to the poll's OnlinePollId.
                pollO = _pollOpRepository.Find(new EqualCriteria("OId", oPoll.OnlinePollId));
            }
            return PartialView(pollO);
        }


        [HttpPost]
        public ActionResult HeadlePoll(int[] PollOptionId)
        {
            // Posts that are not AJAX are redirected to ErrorController's 404 action.
            if (!Request.IsAjaxRequest())
            {
                return this.RedirectToAction<ErrorController>(c => c.HttpError404("非法请求!"));
            }
            bool result = true;
            // When no option is checked, the array binds as null. The reply then asks the user to
            // choose, rather than reporting an error.
            if (PollOptionId == null)
            {
                result = false;
            }
            else
            {
                try
                {
                    // All selected ids go to UpdataBallots at once. Any exception from it becomes
                    // a failure message in the JSON, and nothing else is reported.
                    _pollOpRepository.UpdataBallots(PollOptionId);
                }
                catch
                {
                    return Json(new { msg = "提交失败，请稍后再试。" });
                }
            }
            var returnResult = result ? "提交成功。谢谢您的参与！" : "请选择调查项。";
            return Json(new { msg = returnResult });
        }

        public ActionResult Sitemap()
        {
            // Renders from the root node of the configured ASP.NET site map provider.
            return View(SiteMap.RootNode);
        }

        public ActionResult About()
        {
            return View();
        }
    }
}
