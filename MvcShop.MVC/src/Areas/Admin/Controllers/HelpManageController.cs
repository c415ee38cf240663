/*
 * Serves the admin pages for help articles and their categories: a paged article list,
 * add/edit/delete forms for articles, and JSON endpoints for categories. Every Add, Update or Del
 * on a repository is committed by SaveChanges right away, before the redirect or JSON reply. The
 * category drop-down used by the article editor is built once as a SelectList and kept under the
 * cache key "HCList". Every category write removes that key so the next GetCacheHC call rebuilds
 * it. Paging state for the article list lives in the HelperViewData object the controller holds.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using MvcShop.Core.Architecture.Cache;
using MvcShop.Models;
using MvcShop.Models.Repositories;
using MvcShop.Models.Services;
using MvcShop.Models.ViewDataModels;
using xVal.ServerSide;

namespace MvcShop.MVC.Areas.Admin.Controllers
{
    public class HelpManageController : Controller
    {
        /// <summary>
        /// Rows per page of the article list. The same value goes to the view data and to the
        /// service query, so the page shown and the paging links agree.
        /// </summary>
        private const int pageSize = 40;

        /// <summary>
        /// View-data object taken from HelperView.Data in the constructor. ManageHelper fills its
        /// paging fields and list before handing it to the view.
        /// </summary>
        private HelperViewData _helperData;
        private IHelperRepository<Helper> _helperRepository;
        private IHelpCategoryRepository<HelpCategory> _hcRepository;
        private IHelperService _helperService;
        private IMsCache _msCache;


        public HelpManageController(IHelperRepository<Helper> helperRepository,
                                      IHelpCategoryRepository<HelpCategory> hcRepository,
                                      IHelperService helperService,
                                       IMsCache msCache)
        {
            _helperData = HelperView.Data;
            _helperRepository = helperRepository;
            _hcRepository = hcRepository;
            _helperService = helperService;
            _msCache = msCache;
        }

        public ActionResult ManageHelper(int? page)
        {
            // Matches every article whose HelperId is not 0. It is used only for the total count;
            // the page itself comes from the service call below.
            var where = new NotEqualCriteria("HelperId", 0);
            // A missing page number means the first page. For example, ?page=3 sets PageIndex to
            // 3.
            HelperData.WithPageIndex(!page.HasValue ? 1 : Convert.ToInt32(page));
            HelperData.WithCount(_helperRepository.Count(where));
            // WithTotal receives the page size, not a row count; the row count was already set by
            // WithCount.
            HelperData.WithTotal(pageSize);
            // Reads PageIndex back from the view data, so this call must come after WithPageIndex.
            var helpers = _helperService.GetDHelpList(HelperData.PageIndex, pageSize);
            HelperData.WithDHelpList(helpers);
            return View(HelperData);
        }

        public ActionResult AddHelper()
        {
            // A new article starts with a prompt text as its title. The same EditHelper view
            // serves both adding and editing.
            var helper = new Helper { HelperName = "请输入帮助标题" };
            // The category drop-down comes from the cached SelectList; see GetCacheHC.
            ViewData["hcList"] = GetCacheHC();
            return View("EditHelper", helper);
        }

        /// <summary>
        /// ValidateInput(false) lets the posted form carry HTML markup without request validation
        /// rejecting it. Exclude keeps any posted HelperId from being bound onto the new article.
        /// </summary>
        [HttpPost, ValidateInput(false)]
        public ActionResult AddHelper([Bind(Exclude = "HelperId")] Helper helper)
        {
            // Data-annotation errors are copied into ModelState under the "helper" prefix, and the
            // form is shown again with the posted values. Nothing is saved in that case.
            var errors = DataAnnotationsValidationRunner.GetErrors(helper);
            if (errors.Any())
            {
                new RulesException(errors).AddModelStateErrors(ModelState, "helper");
                return View("EditHelper", helper);
            }
            // Add only stages the article; SaveChanges commits it before the redirect back to the
            // list.
            _helperRepository.Add(helper);
            _helperRepository.SaveChanges();

            return RedirectToAction("ManageHelper");
        }

        public ActionResult EditHelper(int id)
        {
            // Looks the article up by its key to fill the edit form.
            var helper = _helperRepository.Find(id);
            ViewData["hcList"] = GetCacheHC();
            return View(helper);
        }

        /// <summary>
        /// Uses the same validation path as adding. Here HelperId is bound and picks which row
        /// Update overwrites.
        /// </summary>
        [ValidateInput(false), HttpPost]
        public ActionResult EditHelper(Helper helper)
        {
            var errors = DataAnnotationsValidationRunner.GetErrors(helper);
            if (errors.Any())
            {
                new RulesException(errors).AddModelStateErrors(ModelState, "helper");
                return View(helper);
            }
            _helperRepository.Update(helper.HelperId, helper);
            _helperRepository.SaveChanges();

            return RedirectToAction("ManageHelper");
        }

        public ActionResult DeleteHelper(int id)
        {
            // The article is fetched first because Del takes the entity, not the id. The delete is
            // then committed.
            _helperRepository.Del(_helperRepository.Find(id));
            _helperRepository.SaveChanges();

            return RedirectToAction("ManageHelper");
        }

        public ActionResult ManageHC()
        {
            // Lists all categories straight from the repository, without going through the HCList
            // cache.
            var hClist = _hcRepository.FindAll();

            return View(hClist);
        }

        /// <summary>
        /// Posted by the category form. Redirect 0 answers with a redirect to ManageHC; any other
        /// value answers with JSON holding the stored category. Invalid input returns only a msg
        /// property with no status field, which is how a caller tells failure from success.
        /// </summary>
        [HttpPost]
        public ActionResult AddHC([Bind(Exclude = "HelpCategoryId")]HelpCategory hc, int Redirect)
        {
            var errors = DataAnnotationsValidationRunner.GetErrors(hc);
            if (errors.Any())
            {
                return Json(new { msg = "请正确填写帮助类目名称。" });
            }
            _hcRepository.Add(hc);
            _hcRepository.SaveChanges();
            // Drops the cached drop-down so article forms pick up the new category.
            _msCache.Remove("HCList");

            if (Redirect == 0)
            {
                return RedirectToAction("ManageHC");
            }
            else
            {
                // Reloads the category by name so the reply carries its stored id. If two
                // categories share a name, FirstOrDefault returns whichever the repository yields
                // first.
                var where = new EqualCriteria("CategoryName", hc.CategoryName);
                var reDC = _hcRepository.Find(where).FirstOrDefault();
                return Json(new
                {
                    msg = "添加成功。",
                    status = "true",
                    objdc = reDC
                });
            }
        }

        /// <summary>
        /// Updates the category whose HelpCategoryId was posted and clears HCList. The posted
        /// object is echoed back as hcInfo.
        /// </summary>
        [HttpPost]
        public ActionResult EditHC(HelpCategory hc)
        {
            var errors = DataAnnotationsValidationRunner.GetErrors(hc);
            if (errors.Any())
            {
                return Json(new { msg = "请正确填写帮助类目名称。" });
            }
            _hcRepository.Update(hc.HelpCategoryId, hc);
            _hcRepository.SaveChanges();
            _msCache.Remove("HCList");

            return Json(new
                 {
                     msg = "更新成功。",
                     status = "true",
                     hcInfo = hc
                 }
            );
        }

        /// <summary>
        /// Reached by plain GET requests. That is why the JSON reply needs AllowGet, which MVC
        /// otherwise refuses.
        /// </summary>
        public ActionResult DeleteHC(int id)
        {
            _hcRepository.Del(_hcRepository.Find(id));
            _hcRepository.SaveChanges();
            _msCache.Remove("HCList");

            return Json(new
           {
               msg = "删除成功。"
           }, JsonRequestBehavior.AllowGet
            );
        }

        /// <summary>
        /// On a cache miss, loads all categories and wraps them with HelpCategoryId as the value
        /// and CategoryName as the text. The list is cached for 30 minutes absolute: a miss at
        /// 10:00 keeps it until 10:30, unless a category write removes the key earlier.
        /// </summary>
        public SelectList GetCacheHC()
        {
            SelectList hcList;
            if (!_msCache.TryGet<SelectList>("HCList", out hcList))
            {
                var hClist = _hcRepository.FindAll();
                hcList = new SelectList(hClist, "HelpCategoryId", "CategoryName");
                DateTime expireTime = DateTime.Now.AddMinutes(30);
                _msCache.Set<SelectList>("HCList", hcList, expireTime);
            }
            return hcList;
        }

        /// <summary>
        /// Exposes the view-data object that ManageHelper fills.
        /// </summary>
        public HelperViewData HelperData
        {
            get { return _helperData; }
        }
    }
}
