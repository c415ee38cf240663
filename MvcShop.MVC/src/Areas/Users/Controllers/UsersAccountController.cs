/*
 * Account pages for signed-in users: editing the user's own detail record and changing the
 * password. Detail records are read through IUsersService by the signed-in name and written
 * through the UserInfo repository. Password changes go through IMembershipService behind an
 * anti-forgery check. SetToken puts a key and a freshly generated token value into ViewData for
 * the form, and the POST is guarded by AntiForgeryFilter.
 */
using System.Linq;
using System.Web.Mvc;
using MvcShop.Extensions.Encryption;
using MvcShop.Models;
using MvcShop.Models.Repositories;
using MvcShop.Models.Services;
using MvcShop.MVC.Filters;
using MvcShop.MVC.Controllers;
using xVal.ServerSide;

namespace MvcShop.MVC.Areas.Users.Controllers
{
    /// <summary>
    /// UsersAccountController 类为 MvcShop 提供账户管理功能，需要验证用户的身份。
    /// </summary>
    public class UsersAccountController : BaseController
    {
        #region "变量声明"

        /// <summary>
        /// 用户角色存储库
        /// </summary>
        private IUserRepository<User> _userRepository;

        /// <summary>
        /// 用户详细资料存储库
        /// </summary>
        private IUserInfoRepository<UserInfo> _uIRepository;

        /// <summary>
        /// 表示如何处理互补的MembershipService实现相关的成员
        /// </summary>
        private IMembershipService _membershipService;

        /// <summary>
        /// 表单验证服务对象
        /// </summary>
        private IFormsAuthenticationService _formsService;

        /// <summary>
        /// 用户服务对象
        /// </summary>
        private readonly IUsersService _userService;

        /// <summary>
        /// 应用程序密钥 
        /// form表单反伪造验证
        /// </summary>
        private string _tokenKey;

        #endregion "变量声明"

        #region "构造函数"

        /// <summary>
        /// 初始化 UsersAccountController 类的新实例。
        /// </summary>
        /// <param name="userRepository">IUserRepository 依赖注入用户角色存储库实例</param>
        ///  <param name="formsService">表单验证服务对象</param>
        ///  <param name="membershipService">包含用来管理用户的方法，包括了创建一个新用户、更改密码和重置密码</param>
        /// <param name="uIRepository">依赖注入用户详细资料存储库实例</param>
        /// <param name="userService">用户服务对象</param>
        public UsersAccountController(IUserRepository<User> userRepository, IUserInfoRepository<UserInfo> uIRepository,
            IMembershipService membershipService, IFormsAuthenticationService formsService, IUsersService userService)
        {
            _userRepository = userRepository;

            _uIRepository = uIRepository;

            _membershipService = membershipService;

            _formsService = formsService;

            _userService = userService;

            // The key name is read once per controller instance and paired with a new token value
            // each time SetToken runs.
            _tokenKey = AntiForgeryToken.TicksName;
        }

        #endregion "构造函数"

        #region "属性"

        /// <summary>
        /// 获取表单验证服务对象
        /// </summary>
        public IFormsAuthenticationService FormsService
        {
            get
            {
                return _formsService;
            }
        }

        /// <summary>
        /// 包含用来管理用户的方法，包括了创建一个新用户、更改密码和重置密码
        /// </summary>
        public IMembershipService MembershipService
        {
            get
            {
                return _membershipService;
            }
        }

        #endregion "属性"

        #region "编辑用户详细资料"

        /// <summary>
        /// 用户详细资料
        /// </summary>
        /// <returns>详细资料</returns>
        [Authorize]
        public ActionResult EditUserInfo()
        {
            WithTitle("编辑用户详细信息");

            // Looks up the detail record by the authenticated name, so users only ever load their
            // own record here.
            var userInfo = _userService.GetUserInfoByName(
                this.User.Identity.Name);

            return this.View(userInfo);
        }

        /// <summary>
        /// 保存用户详细资料
        /// </summary>
        /// <param name="userInfo">用户详细资料实例</param>
        /// <param name="UserInfoId">用户详细资料标识</param>
        /// <returns>详细资料</returns>
        [Authorize]
        [HttpPost]
        public ActionResult EditUserInfo([Bind(Exclude = "UserInfoId")] UserInfo userInfo, int UserInfoId)
        {
            var errors = DataAnnotationsValidationRunner.GetErrors(userInfo);

            if (errors.Any())
            {
                // Rule violations
                new RulesException(errors).AddModelStateErrors(ModelState, "userInfo");
                return this.View(userInfo);
            }
            else
            {
                // A nonzero id means an update to an existing record. Zero means the user has no
                // record yet, so one is added.
                if (UserInfoId != 0)
                {
                    var ownUserInfo = _userService.GetUserInfoByName(
                        this.User.Identity.Name);

                    // The update goes ahead only when the posted id equals the id of the caller's
                    // own record. A missing record or any other id leaves the form redisplayed
                    // with an error and nothing staged.
                    if (ownUserInfo == null || ownUserInfo.UserInfoId != UserInfoId)
                    {
                        ModelState.AddModelError("", "无法保存用户详细资料。");
                        return this.View(userInfo);
                    }

                    // The checked id is set back on the entity, because binding left it unset.
                    userInfo.UserInfoId = UserInfoId;
                    _uIRepository.Update(UserInfoId, userInfo);
                }
                else
                {
                    _uIRepository.Add(userInfo);
                }
                _uIRepository.SaveChanges();
            }

            // After saving, the same view is shown again with the saved values rather than
            // redirecting.
            return this.View(userInfo);
        }

        #endregion "编辑用户详细资料"

        #region "修改密码"

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <returns>视图</returns>
        [Authorize]
        public ActionResult ChangePassword()
        {
            WithTitle("修改密码");
            // The GET form needs a token before it renders, or the filtered POST would have
            // nothing to compare.
            SetToken();
            return View();
        }
        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="model">修改密码实体模型</param>
        /// <returns>视图或跳转到 UsersHome 的 PageMessage 方法</returns>
        /// <remarks>如果密码更改完成，跳转到 PageMessage 显示一条成功消息</remarks>
        [HttpPost]
        [Authorize]
        [AntiForgeryFilter(2)]
        public ActionResult ChangePassword(ChangePasswordModel model)
        {
            if (ModelState.IsValid)
            {

                // The membership service checks the old password itself and returns false on
                // either a wrong current password or a rejected new one. Both cases share one
                // message.
                if (MembershipService.ChangePassword(User.Identity.Name, model.OldPassword, model.NewPassword))
                {
                    return RedirectToAction("PageMessage", "UsersHome", new { message = "密码修改成功。" });
                }
                else
                {
                    ModelState.AddModelError("", "当前的密码不正确或新的密码无效。");
                }
            }

            // If we got this far, something failed, redisplay form
            SetToken();
            return View(model);
        }
        /// <summary>
        /// 准备form反伪造验证用的密钥
        /// </summary>
        private void SetToken()
        {
            ViewData["key"] = _tokenKey;
            // Each call creates a new AntiForgeryToken, so the value differs between renders while
            // the key name stays the same.
            ViewData["value"] = new AntiForgeryToken().Value;
        }

        #endregion "修改密码"
    }
}
