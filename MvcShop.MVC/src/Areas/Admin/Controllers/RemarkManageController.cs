/*
 * Admin pages for product remarks: paged lists of pending remarks and of all remarks, keyword
 * search, reply, edit and delete. Each list action fills the ProductsViewData held in
 * _productsData with page index, count and page size before adding its rows. Every write saves
 * through the repository and then redirects to ManageRemark.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Web.Mvc;
using MvcShop.Models;
using MvcShop.Models.Repositories;
using MvcShop.Models.Services;
using MvcShop.Models.ViewDataModels;
using xVal.ServerSide;

namespace MvcShop.MVC.Areas.Admin.Controllers
{
    /// <summary>
    /// 评论与咨询管理
    /// </summary>
    public class RemarkManageController : Controller
    {
        //评论仓储
        private readonly IRemarkRepository<Remark> _remarkRepository;
        //产品仓储
        private readonly IProductRepository<Product> _productRepository;
        //产品服务
        private readonly IProductsService _productsService;
        //产品模块视图数据
        private readonly ProductsViewData _productsData;

        //每页显示的评论数
        private static int pageSize = 40;

        public RemarkManageController(IRemarkRepository<Remark> remarkRepository,
            IProductRepository<Product> productRepository, IProductsService productsService)
        {
            _remarkRepository = remarkRepository;
            _productRepository = productRepository;
            _productsService = productsService;
            // The view data object is taken from ProductsView.Data rather than created here, and
            // every action writes into this one object.
            _productsData = ProductsView.Data;
        }

        /// <summary>
        /// 待处理的评论：所有咨询及未处理的评论
        /// </summary>
        public ActionResult ManageRemark([DefaultValue(1)] int page)
        {
            // The count covers every consultation plus every unhandled remark of any type. The
            // rows themselves come from GetListPTR for the same page and page size.
            var criteria = new EqualCriteria("RemarkType", (int)RemarkType.咨询).Or(new EqualCriteria("IsHandle", false));
            ProductsData.WithPageIndex(page);
            ProductsData.WithCount(_remarkRepository.Count(criteria));
            // WithTotal receives the page size, 40.
            ProductsData.WithTotal(pageSize);
            ProductsData.WithProductsToRemarkModels(_productsService.GetListPTR(page, pageSize));
            return View(ProductsData);
        }

        /// <summary>
        /// 全部评论
        /// </summary>
        public ActionResult ListRemark([DefaultValue(1)] int page)
        {
            // Listing all remarks is a search with no keyword and type 0, rendered by the same
            // ListRemark view.
            return SearchRemark(page, null, null, 0);
        }

        /// <summary>
        /// 评论检索：kType 为检索的字段（UserName 或 Body），remarkType 为 0 时不限类型
        /// </summary>
        public ActionResult SearchRemark([DefaultValue(1)] int page, string keyWord, string kType, [DefaultValue(0)] int remarkType)
        {
            // RemarkId != 0 is a base criterion for the optional filters to be And-ed onto. On its
            // own it matches every remark with a non-zero id.
            ICriteria criteria = new NotEqualCriteria("RemarkId", 0);
            if (remarkType > 0)
                criteria = criteria.And(new EqualCriteria("RemarkType", remarkType));
            if (!string.IsNullOrEmpty(keyWord))
                criteria = criteria.And(new LikeCriteria(kType == "Body" ? "Body" : "UserName", keyWord.Trim()));
            ProductsData.WithPageIndex(page);
            ProductsData.WithCount(_remarkRepository.Count(criteria));
            ProductsData.WithTotal(pageSize);
            ProductsData.WithKeyWord(keyWord);
            // remarkType is cast straight to the enum, so 0 reaches the view as the unfiltered
            // value.
            ProductsData.WithRemarkType((RemarkType)remarkType);
            // Rows are ordered newest first by descending RemarkId.
            ProductsData.WithRemarks(_remarkRepository.Find(criteria, page, pageSize, new Order(OrderType.DESC, "RemarkId")));
            return View("ListRemark", ProductsData);
        }

        /// <summary>
        /// 回复评论或咨询
        /// </summary>
        /// <param name="id">被回复的评论标识</param>
        public ActionResult AddRemark(int id)
        {
            var remark = _remarkRepository.Find(id);
            // The reply takes the product of the remark it answers. An odd type moves to the next
            // even value (1 → 2, 3 → 4), while an even type is kept as it is.
            var reply = new Remark
            {
                ProductId = remark.ProductId,
                RemarkType = remark.RemarkType % 2 == 1 ? remark.RemarkType + 1 : remark.RemarkType,
                UserName = User.Identity.Name
            };
            // The answered remark and its product travel in ViewData["ProductsData"], because the
            // Edit view's model is the new reply.
            ProductsData.WithRemark(remark).WithProduct(_productRepository.Find(remark.ProductId));
            ViewData["ProductsData"] = ProductsData;
            return View("Edit", reply);
        }

        /// <summary>
        /// RemarkId is excluded from binding, so the reply is always inserted as a new row.
        /// ValidateInput(false) lets markup in the posted fields pass request validation.
        /// </summary>
        [HttpPost, ValidateInput(false)]
        public ActionResult AddRemark([Bind(Exclude = "RemarkId")] Remark remark)
        {
            // The date and the handled flag are set before validation runs, so any rules on them
            // see these values.
            remark.DateTime = DateTime.Now;
            remark.IsHandle = true;
            // Errors are added to ModelState under the "remark" prefix, and the form is shown
            // again with the posted values.
            var errors = DataAnnotationsValidationRunner.GetErrors(remark);
            if (errors.Any())
            {
                new RulesException(errors).AddModelStateErrors(ModelState, "remark");
                return View("Edit", remark);
            }
            _remarkRepository.Add(remark);
            _remarkRepository.SaveChanges();
            return RedirectToAction("ManageRemark");
        }

        public ActionResult Edit(int id)
        {
            return View(_remarkRepository.Find(id));
        }

        [HttpPost, ValidateInput(false)]
        public ActionResult Edit(Remark remark)
        {
            var errors = DataAnnotationsValidationRunner.GetErrors(remark);
            if (errors.Any())
            {
                new RulesException(errors).AddModelStateErrors(ModelState, "remark");
                return View(remark);
            }
            // The row to update is chosen by the posted RemarkId.
            _remarkRepository.Update(remark.RemarkId, remark);
            _remarkRepository.SaveChanges();
            return RedirectToAction("ManageRemark");
        }

        public ActionResult Delete(int id)
        {
            // The remark is loaded first because Del takes the entity, not the id.
            _remarkRepository.Del(_remarkRepository.Find(id));
            _remarkRepository.SaveChanges();
            return RedirectToAction("ManageRemark");
        }

        /// <summary>
        /// 产品视图数据
        /// </summary>
        public ProductsViewData ProductsData
        {
            // Returns the same object on every call, so values set by one With call remain for the
            // next.
            get { return _productsData; }
        }
    }
}
