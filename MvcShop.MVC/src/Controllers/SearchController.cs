/*
 * Runs the shop's product search and category listing. Index and ListProducts each build one
 * ICriteria tree from keywords, category subtree, price range and stock. They count matches with
 * that tree, fetch one page through the products service and render the Index view with FPData.
 * Both also record the request's filters in FPData so the view can rebuild its links. The
 * remaining actions serve category data as JSON or a partial view, cached through IMsCache for one
 * day.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using MvcShop.Models;
using MvcShop.Models.Repositories;
using MvcShop.Models.ViewDataModels;
using MvcShop.Models.Services;
using MvcShop.MVC.Services;
using MvcShop.Core.Architecture.Cache;
using MvcShop.Extensions;

namespace MvcShop.MVC.Controllers
{
    public class SearchController : BaseController
    {
        private readonly IProductRepository<Product> _productRepository;
        private readonly ICategoryRepository<Category> _categoryRepository;

        private readonly IProductsService _productsService;
        private IKeyWordService _kWService;
        private IMsCache _msCache;
        /// <summary>
        /// Taken from FrontProductsView.Data when the controller is built. Every action fills this
        /// same object through its With methods before passing it to the view.
        /// </summary>
        private FrontProductViewData _fPData;

        /// <summary>
        /// Built once per controller by SetProOrders and turned into the sort drop-down on every
        /// search.
        /// </summary>
        private IEnumerable<ProductOrder> _productOrders;
        /// <summary>
        /// Used both as the page size passed to the products service and as the value given to
        /// WithTotal, so the pager and the fetched page agree.
        /// </summary>
        int pageSize = 24;//每页显示的记录数

        public SearchController(IProductRepository<Product> productRepository
            , ICategoryRepository<Category> categoryRepository
            , IProductsService productsService
            , IKeyWordService kWService
            , IMsCache msCache)
        {
            _productRepository = productRepository;
            _categoryRepository = categoryRepository;
            _productsService = productsService;
            _kWService = kWService;
            _msCache = msCache;
            _fPData = FrontProductsView.Data;
            _productOrders = SetProOrders();
        }
        [ActionName("Q")]
        public ActionResult Index(
            [DefaultValue(0)]int CategoryId,
            [DefaultValue(null)]string keywords,
            [DefaultValue(1)]int page,
            [DefaultValue(0)]int minPrice,
            [DefaultValue(0)]int maxPrice,
            [DefaultValue("Default")]string proOrder,
            [DefaultValue(false)]bool Stock,
            [DefaultValue("List")]string Show)
        {
            #region KeyWord
            // The length check and keyword hit count run only on page 1, so paging through the
            // same results does not count the keyword again.
            if (!string.IsNullOrEmpty(keywords) && page == 1)
            {
                if (keywords.Length > 50)
                    return this.RedirectToAction<HomeController>(c => c.Index());
                _kWService.SetKeyWordTimes(keywords);
            }
            #endregion
            WithTitle(keywords);
            FPData.WithKeyWord(keywords);
            ICriteria willTerm;
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            #region Key Word
            // Handle returns an array of at least two terms. When the second term is non-empty,
            // both terms must match within ProductName or within Description, or either term may
            // match KeyWord.
            string[] kwStr = KeyWordHandle.Handle(keywords);
            if (!string.IsNullOrEmpty(kwStr[1]))
            {
                willTerm = new LikeCriteria("ProductName", kwStr[0])
                    .And(new LikeCriteria("ProductName", kwStr[1]));
                var tem = new LikeCriteria("Description", kwStr[0])
                    .And(new LikeCriteria("Description", kwStr[1]));
                willTerm = willTerm.BracketsOr(tem);
                willTerm = willTerm.Or(new LikeCriteria("KeyWord", kwStr[0]));
                willTerm = willTerm.Or(new LikeCriteria("KeyWord", kwStr[1]));
            }
            else
            {
                // Single-term case: the term must appear in both ProductName and Description, or
                // alternatively in KeyWord.
                willTerm = new LikeCriteria("ProductName", kwStr[0])
                    .And(new LikeCriteria("Description", kwStr[0]));
                willTerm = willTerm.Or(new LikeCriteria("KeyWord", kwStr[0]));
            }
            #endregion
            // The raw filter values go into parameters even when they add no criteria, so the view
            // can carry them into paging and sorting links.
            parameters.Add("CategoryId", CategoryId);
            #region Category Term
            if (CategoryId != 0)
            {
                // The filter covers the chosen category, its children and, through CIC, their
                // children. For example, with category 5 having child 8 and grandchild 12, it
                // matches CategoryId 5, 8 or 12.
                ICriteria cateTerm = new EqualCriteria("CategoryId", CategoryId);
                var SCate = _categoryRepository.Find(new EqualCriteria("ParentId", CategoryId));
                foreach (var item in SCate)
                    cateTerm = CIC(cateTerm, item.CategoryId);
                // BracketsAnd is used so the OR chains already in willTerm and in cateTerm are
                // combined as whole groups.
                willTerm = willTerm.BracketsAnd(cateTerm);
            }
            #endregion
            #region Price
            if (minPrice != 0 || maxPrice != 0)
            {
                // The range is applied only when max exceeds min. For example, min 100 and max 0
                // adds no price filter, while min 0 and max 200 adds SellPrice between 0 and 200.
                // Both values are still stored in parameters either way.
                if (maxPrice > minPrice)
                    willTerm = willTerm.BracketsAnd(
                        new BetweenCriteria("SellPrice", minPrice.ToString(), maxPrice.ToString()));
            }
            parameters.Add("minPrice", minPrice);
            parameters.Add("maxPrice", maxPrice);
            #endregion
            parameters.Add("Stock", Stock);
            parameters.Add("proOrder", proOrder);
            parameters.Add("Show", Show);
            #region Stock
            // Stock of at least 1 means only products currently in stock are returned.
            if (Stock)
                willTerm = willTerm.BracketsAnd(new GreaterEqualThanCriteria("Stock", 1));
            #endregion
            #region Product Order
            Order theOrder = null;
            FPData.WithProductOrder(new SelectList(_productOrders, "Value", "Data"));
            // These cases must match the Value strings from SetProOrders. Any other proOrder
            // leaves theOrder null, and the service receives no explicit order.
            switch (proOrder)
            {
                case "Default":
                    theOrder = new Order(OrderType.Desc, "ProductId");
                    break;
                case "ShelvesTime":
                    theOrder = new Order(OrderType.Desc, "ShelvesTime");
                    break;
                case "PriceASC":
                    theOrder = new Order(OrderType.Asc, "SellPrice");
                    break;
                case "PriceDESC":
                    theOrder = new Order(OrderType.Desc, "SellPrice");
                    break;
                default:
                    break;
            }
            #endregion
            #region Page View
            FPData.WithPageIndex(page);
            // The count runs with the same criteria as the page fetch, so the total shown by the
            // pager matches the listed products.
            FPData.WithCount(_productRepository.Count(willTerm));
            FPData.WithTotal(pageSize);
            FPData.WithParameters(parameters);
            #endregion
            // The page number is read back from FPData after WithPageIndex stored it, whereas
            // ListProducts passes page directly.
            var proList = _productsService.GetProByKeyWord(willTerm, FPData.PageIndex, pageSize, theOrder);
            FPData.WithFProductList(proList);
            return View("Index", FPData);
        }
        /// <summary>
        /// Category browsing: the category subtree is the base criteria, and keywords are optional
        /// and ANDed onto it. Index works the other way round, with keywords as the base and the
        /// category optional.
        /// </summary>
        public ActionResult ListProducts(
            int gategoryId,
            string keywords,
            [DefaultValue(1)]int page,
            [DefaultValue(0)]int minPrice,
            [DefaultValue(0)]int maxPrice,
            [DefaultValue("Default")]string proOrder,
            [DefaultValue(false)]bool Stock,
            [DefaultValue("List")]string Show)
        {
            FPData.WithKeyWord(keywords);
            ICriteria cr;
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("CategoryId", gategoryId);
            #region Category Term
            // gategoryId has no default, so the category filter is always applied here, even for
            // 0.
            cr = new EqualCriteria("CategoryId", gategoryId);
            var lCate = _categoryRepository.Find(new EqualCriteria("ParentId", gategoryId));
            foreach (var item in lCate)
                cr = CIC(cr, item.CategoryId);

            #endregion
            #region Key Word
            if (!string.IsNullOrEmpty(keywords))
            {
                if (page == 1)
                {
                    // Over-long keywords send the user to the home page before anything is counted
                    // or queried.
                    if (keywords.Length > 50)
                        return RedirectToAction("Index", "Home");
                    _kWService.SetKeyWordTimes(keywords);
                }
                var kwStr = KeyWordHandle.Handle(keywords);
                ICriteria kwCri;
                if (!string.IsNullOrEmpty(kwStr[1]))
                {
                    kwCri = new LikeCriteria("ProductName", kwStr[0])
                        .And(new LikeCriteria("ProductName", kwStr[1]));
                    var tem = new LikeCriteria("Description", kwStr[0])
                        .And(new LikeCriteria("Description", kwStr[1]));
                    kwCri = kwCri.BracketsOr(tem);
                    kwCri = kwCri.Or(new LikeCriteria("KeyWord", kwStr[0]));
                    kwCri = kwCri.Or(new LikeCriteria("KeyWord", kwStr[1]));
                }
                else
                {
                    kwCri = new LikeCriteria("ProductName", kwStr[0])
                        .And(new LikeCriteria("Description", kwStr[0]));
                    kwCri = kwCri.Or(new LikeCriteria("KeyWord", kwStr[0]));
                }
                // The whole keyword group is ANDed onto the category group, so a KeyWord match
                // still has to fall inside the category subtree.
                cr = cr.BracketsAnd(kwCri);
            }
            #endregion
            #region Price
            if (minPrice != 0 || maxPrice != 0)
            {
                if (maxPrice > minPrice)
                    cr = cr.BracketsAnd(
                        new BetweenCriteria("SellPrice", minPrice.ToString(), maxPrice.ToString()));
            }
            parameters.Add("minPrice", minPrice);
            parameters.Add("maxPrice", maxPrice);
            #endregion
            parameters.Add("Stock", Stock);
            parameters.Add("proOrder", proOrder);
            parameters.Add("Show", Show);
            #region Stock
            if (Stock)
                cr = cr.BracketsAnd(new GreaterEqualThanCriteria("Stock", 1));
            #endregion
            #region Product Order
            Order theOrder = null;
            FPData.WithProductOrder(new SelectList(_productOrders, "Value", "Data"));
            switch (proOrder)
            {
                case "Default":
                    theOrder = new Order(OrderType.Desc, "ProductId");
                    break;
                case "ShelvesTime":
                    theOrder = new Order(OrderType.Desc, "ShelvesTime");
                    break;
                case "PriceASC":
                    theOrder = new Order(OrderType.Asc, "SellPrice");
                    break;
                case "PriceDESC":
                    theOrder = new Order(OrderType.Desc, "SellPrice");
                    break;
                default:
                    break;
            }
            #endregion
            #region Page View
            FPData.WithPageIndex(page);
            FPData.WithCount(_productRepository.Count(cr));
            FPData.WithTotal(pageSize);
            FPData.WithParameters(parameters);
            #endregion
            var proList = _productsService.GetProByKeyWord(cr, page, pageSize, theOrder);
            FPData.WithFProductList(proList);
            return View("Index", FPData);
        }

        public JsonResult GetDefaultCategory()
        {
            // The key is separate from AllCategories, so top-level and full category lists expire
            // independently.
            string key = "DefaultCategories";
            IEnumerable<Category> categories;
            if (!_msCache.TryGet(key, out categories))
            {
                try
                {
                    // Top-level categories are those whose ParentId is 1. They are cached for one
                    // day from the time of the first miss.
                    var cri = new EqualCriteria("ParentId", 1);
                    categories = _categoryRepository.Find(cri);
                    var expiryTime = DateTime.Now.AddDays(1);
                    _msCache.Set(key, categories, expiryTime);
                }
                catch (Exception ex)
                {
                    // On a lookup failure the message is returned as JSON instead of throwing.
                    // Nothing is cached, so the next request tries the repository again.
                    return Json(new { Exception = ex.Message }, JsonRequestBehavior.AllowGet);
                }
            }
            return Json(new { Result = "OK", Categories = categories }, JsonRequestBehavior.AllowGet);
        }

        public ActionResult GetCategoryById(int gategoryId)
        {
            IEnumerable<Category> category = null;
            var allCategory = GetAllCategory();
            // If no category has this id, category stays null and the partial view receives a null
            // model.
            var c = allCategory.FirstOrDefault(n => n.CategoryId == gategoryId);
            if (c != null)
            {
                category = allCategory
                    .Where(n => n.ParentId == gategoryId)
                    .OrderBy(n => n.Position);
                // With one child or none, the list falls back to the category's siblings (same
                // ParentId) so the view still has several entries to show. Both lists are ordered
                // by Position.
                if (category.Count() <= 1)
                {
                    category = allCategory
                        .Where(x => x.ParentId == c.ParentId)
                        .OrderBy(x => x.Position);
                }
            }
            return PartialView(category);
        }

        public JsonResult ResultKeywords(string q)
        {
            // Returns matches for the typed prefix as JSON. GET is allowed so the request can come
            // from a plain query-string call.
            var keywords = _kWService.FindLikeKeyWords(q);
            return Json(keywords, JsonRequestBehavior.AllowGet);
        }
        #region Private

        /// <summary>
        /// The actions use this property rather than the field. Both refer to the object set in the
        /// constructor.
        /// </summary>
        public FrontProductViewData FPData { get { return _fPData; } }

        /// <summary>
        /// 设置商品排序
        /// </summary>
        /// <returns></returns>
        private IEnumerable<ProductOrder> SetProOrders()
        {
            // Value is the key posted back as proOrder and matched in the action switches. Data is
            // the label shown in the drop-down.
            return new List<ProductOrder>
            {
                new ProductOrder {Value = "Default",Data = "按默认排序"},
                new ProductOrder {Value = "ShelvesTime",Data = "上架时间"},
                new ProductOrder {Value = "PriceASC",Data = "价格：由低到高"},
                new ProductOrder {Value = "PriceDESC",Data = "价格：由高到低"}
            };
        }
        /// <summary>
        /// Adds the given category and its direct children to the OR chain. It goes only one level
        /// down, so called from a child it reaches grandchildren of the searched category.
        /// </summary>
        private ICriteria CIC(ICriteria cr, int CategoryId)
        {
            cr = cr.Or(new EqualCriteria("CategoryId", CategoryId));
            // One repository query runs per call. A category with n children therefore costs n
            // extra queries on top of the caller's own child lookup.
            var SCate = _categoryRepository.Find(new EqualCriteria("ParentId", CategoryId));
            foreach (var item in SCate)
                cr = cr.Or(new EqualCriteria("CategoryId", item.CategoryId));
            return cr;
        }


        private IEnumerable<Category> GetAllCategory()
        {
            string key = "AllCategories";
            IEnumerable<Category> categories;
            // All categories are loaded in one query and cached for one day. GetCategoryById then
            // filters this list in memory.
            if (!_msCache.TryGet(key, out categories))
            {
                try
                {
                    categories = _categoryRepository.FindAll();
                    var expiryTime = DateTime.Now.AddDays(1);
                    _msCache.Set(key, categories, expiryTime);
                }
                catch (Exception ex)
                {
                    // A failure is rethrown as a new Exception that carries only the original
                    // message, and nothing is cached.
                    throw new Exception(ex.Message);
                }
            }
            return categories;
        }
        #endregion
    }
}
