/*
 * Pages where a signed-in user lists, posts and deletes their own remarks on products, split into
 * product comments and consultations. Both list actions build the same user-and-type criteria,
 * count matching rows for paging, fetch one page of rows through IProductsService.GetUserPTR, and
 * load the results into the FrontUserManageViewData builder taken from UserManageView.Data.
 * Posting and deleting go straight through the remark repository. The user name always comes from
 * the authenticated identity, never from form input.
 */
using System.ComponentModel;
using System.Linq;
using System.Web.Mvc;
using MvcShop.Extensions;
using MvcShop.Models;
using MvcShop.Models.Repositories;
using MvcShop.Models.ViewDataModels;
using MvcShop.MVC.Models.Constants;
using MvcShop.MVC.Controllers;
using MvcShop.Models.Services;
using xVal.ServerSide;

namespace MvcShop.MVC.Areas.Users.Controllers
{
    ///<summary>
    ///UsersRemarkController 类为 MvcShop 提供用户评论页面，需要验证用户的身份。
    ///</summary>
    public class UsersRemarkController : BaseController
    {
        #region	"变量声明"

        /// <summary>
        /// Rows per page for both list actions. It is passed both to the view data and to the paged
        /// query, so the two stay in step.
        /// </summary>
        private const int pageSize = 40;

        /// <summary>
        /// 留言存储库
        /// </summary>
        private IRemarkRepository<Remark> _remRepository;

        /// <summary>
        /// 产品服务对象
        /// </summary>
        private readonly IProductsService _remService;

        /// <summary>
        /// 前台用户管理的视图数据
        /// </summary>
        private FrontUserManageViewData _uMData;

        /// <summary>
        /// 用户名
        /// </summary>
        private string _userName;

        #endregion

        #region	"构造函数"

        /// <summary>
        /// 初始化 UsersRemarkController 类的新实例。
        /// </summary>
        /// <param name="remRepository">IRemarkRepository 依赖注入留言存储库实例</param>
        /// <param name="remService">产品服务对象</param>
        public UsersRemarkController(IRemarkRepository<Remark> remRepository, IProductsService remService)
        {
            _remRepository = remRepository;
            _uMData = UserManageView.Data;
            _remService = remService;
        }

        #endregion

        #region	"属性"

        ///<summary>
        ///获取前台用户管理的视图数据
        ///</summary>
        public FrontUserManageViewData FUMData
        {
            get
            {
                return _uMData;
            }
        }

        #endregion	"属性"

        /// <summary>
        /// 我的评论
        /// </summary>
        /// <param name="page">页码,默认为1</param>
        [Authorize]
        public ActionResult MyRemark(
            [DefaultValue(1)] int page)
        {
            WithTitle("我的评论");
            this._userName = User.Identity.Name;
            // Restricts the count to the current user's product comments, the same filter
            // GetUserPTR is called with below.
            ICriteria criteria = new EqualCriteria("UserName", _userName);
            criteria = criteria.And(new EqualCriteria("RemarkType", RemarkTypeConstants.ProductComment));

            FUMData.WithPageIndex(page);

            // The count covers every matching row, not just this page, so the view can work out
            // how many pages there are.
            FUMData.WithCount(_remRepository.Count(criteria));

            // WithTotal receives the page size, not a row count.
            FUMData.WithTotal(pageSize);

            // For example, page 2 with pageSize 40 requests the user's rows 41 to 80 of this
            // remark type.
            var values = _remService.GetUserPTR(_userName, RemarkTypeConstants.ProductComment, page, pageSize);

            FUMData.WithProductsToRemarkModels(values);

            return View(FUMData);
        }

        /// <summary>
        /// 我的咨询
        /// </summary>
        /// <param name="page">页码,默认为1</param>
        [Authorize]
        public ActionResult MyConsulting(
            [DefaultValue(1)] int page)
        {

            WithTitle("我的咨询");
            this._userName = User.Identity.Name;
            ICriteria criteria = new EqualCriteria("UserName", _userName);
            // Consultations are filtered by the enum value cast to int, while comments use
            // RemarkTypeConstants.ProductComment. The counting criteria and the GetUserPTR call
            // must use the same type value.
            criteria = criteria.And(new EqualCriteria("RemarkType", (int)RemarkType.咨询));

            FUMData.WithPageIndex(page);

            FUMData.WithCount(_remRepository.Count(criteria));

            FUMData.WithTotal(pageSize);

            var values = _remService.GetUserPTR(_userName, (int)RemarkType.咨询, page, pageSize);

            FUMData.WithProductsToRemarkModels(values);

            return View(FUMData);
        }

        /// <summary>
        /// 添加咨询
        /// </summary>
        /// <param name="id">产品标识</param>
        /// <returns>索引视图</returns>
        [Authorize]
        public ActionResult AddConsultative(int id)
        {
            // Builds a consultation for the product and reuses the AddRemark view, so one form
            // posts both kinds of remark.
            Remark remark = new Remark
                                {
                                    ProductId = id,
                                    RemarkType = (int)RemarkType.咨询,
                                    UserName = User.Identity.Name
                                };
            return View("AddRemark", remark);
        }

        /// <summary>
        /// 发表评论
        /// </summary>
        /// <param name="id">产品编号</param>
        /// <returns>视图</returns>
        [Authorize]
        public ActionResult AddRemark(int id)
        {
            Remark remark = new Remark();

            remark.ProductId = id;

            remark.RemarkType = RemarkTypeConstants.ProductComment;



            remark.UserName = User.Identity.Name;

            return View(remark);
        }

        /// <summary>
        /// 发表评论
        /// </summary>
        /// <param name="remark">评论信息</param>
        /// <returns>索引视图</returns>
        [Authorize]
        [HttpPost]
        public ActionResult AddRemark([Bind(Exclude = "RemarkId")] Remark remark)
        {
            // The name, handled flag and timestamp are set on the server and overwrite any posted
            // values before validation runs.
            remark.UserName = User.Identity.Name;

            remark.IsHandle = false;

            remark.DateTime = System.DateTime.Now;

            var errors = DataAnnotationsValidationRunner.GetErrors(remark);

            if (errors.Any())
            {
                // Rule violations
                new RulesException(errors).AddModelStateErrors(ModelState, "remark");
                return View(remark);
            }

            _remRepository.Add(remark);

            _remRepository.SaveChanges();

            // On success a small HTML fragment is returned instead of a view or a redirect.
            return Content("<p style=\"text-align:center; padding:50px 0 50px 0;\">添加成功。</p>");
        }

        /// <summary>
        /// 删除我的评论
        /// </summary>
        /// <param name="id">评论标识</param>
        /// <returns>跳转至到 UsersRemarkController 的 MyRemark 方法</returns>
        [Authorize]
        public ActionResult DeleteRemark(int id)
        {
            this._userName = User.Identity.Name;
            // Matching on UserName, RemarkId and the product-comment type means only the caller's
            // own comments can be deleted here. Any other id, including a consultation, falls
            // through to the failure message.
            ICriteria criteria = new EqualCriteria("UserName", _userName);
            criteria = criteria.And(new EqualCriteria("RemarkId", id));
            criteria = criteria.And(new EqualCriteria("RemarkType", RemarkTypeConstants.ProductComment));

            var remark = _remRepository.Find(criteria).FirstOrDefault();

            if (null != remark)
            {
                _remRepository.Del(remark);

                _remRepository.SaveChanges();

                return RedirectToAction<UsersHomeController>(
                    c => c.PageMessage(Text.UsersHome.RemarkDelSuccessText));
            }
            else
            {
                return RedirectToAction<UsersHomeController>(
                    c => c.PageMessage(Text.UsersHome.RemarkDelFailureText));
            }
        }
    }
}
