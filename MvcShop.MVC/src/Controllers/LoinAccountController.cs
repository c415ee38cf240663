/*
 * Handles the captcha image, login, logout and registration for site users. GET actions put a
 * fresh anti-forgery key and value into ViewData through SetToken. The POST actions carry
 * AntiForgeryFilter and call SetToken again whenever they show the form again. ValidateImg stores
 * an uppercased captcha in session, and ValidateImgText uses it up on login. Users who hold a role
 * go to the Admin area; others go to a local return URL or the Users area.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using MvcShop.Models.Repositories;
using MvcShop.Models;
using MvcShop.Models.Services;

using System.Drawing;
using MvcShop.Extensions;
using MvcShop.MVC.Extension;
using System.Web.Security;
using xVal.ServerSide;
using MvcShop.MVC.Filters;

namespace MvcShop.MVC.Controllers
{
    /// <summary>
    /// 后台管理
    /// </summary>
    public class LoinAccountController : BaseController
    {
        private IUserRepository<User> _userRepository;
        private IMembershipService _membershipService;
        private IFormsAuthenticationService _formsService;
        /// <summary>
        /// Set once in the constructor and reused as the ViewData key on every SetToken call.
        /// </summary>
        private string _tokenKey;


        public IFormsAuthenticationService FormsService
        {
            get { return _formsService; }
        }
        public IMembershipService MembershipService
        {
            get { return _membershipService; }
        }

        public LoinAccountController(IUserRepository<User> userRepository, IMembershipService membershipService, IFormsAuthenticationService formsService)
        {
            _userRepository = userRepository;
            _membershipService = membershipService;
            _formsService = formsService;
            _tokenKey = MvcShop.Extensions.Encryption.AntiForgeryToken.TicksName;
        }

        /// <summary>
        /// 验证图片
        /// </summary>
        /// <returns></returns>
        public CaptchaImageActionResult ValidateImg()
        {
            string randomText = new RandomStrings().SelectRandomWord(6);
            // Stored uppercased so that ValidateImgText, which uppercases the posted text,
            // compares without regard to case; the image still shows the original casing.
            HttpContext.Session["RandomText"] = randomText.ToUpper();
            ///6位此生成验证码，也可自定义
            return new CaptchaImageActionResult
            {
                BackGroundColor = Color.White,
                RandomTextColor = Color.SkyBlue,
                RandomWord = randomText

            };
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <returns></returns>
        public ActionResult LogOff()
        {
            FormsService.SignOut();

            return RedirectToAction("Index", "Home");
        }

        /// <summary>
        /// 后台登陆
        /// </summary>
        /// <returns></returns>
        public ActionResult LogOn()
        {
            SetToken();
            return View();
        }

        /// <summary>
        /// 提交后台登陆
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [AntiForgeryFilter(AntiForgeryFilterStandard.LogOn)]
        public ActionResult LogOn(MvcShop.Models.LogOnModel model, bool rememberMe, string ValidateText, string returnUrl)
        {

            // The captcha is checked before the credentials, so a wrong code never reaches the
            // membership service.
            if (!ValidateImgText(ValidateText))
            {
                SetToken();
                return View();
            }

            if (ModelState.IsValid)
            {
                int userid;
                if (MembershipService.ValidateUser(model.UserName, model.Password, out userid))
                {
                    // The auth cookie is issued before the role check, so admins and plain users
                    // are both signed in.
                    FormsService.SignIn(model.UserName, rememberMe);

                    Role role;

                    var hasRole = MembershipService.ValidateRole(userid, out role);
                    // The role goes into session even when hasRole is false.
                    Session["CurrentRole"] = role;
                    if (hasRole)
                    {
                        // Role holders always go to the admin index, and returnUrl is ignored for
                        // them.
                        return RedirectToRoute("Admin_UserAdmin", new { controller = "Admin", action = "Index" });

                    }

                    // IsLocalUrl keeps the redirect on this site, so an absolute external
                    // returnUrl falls through to the Users route.
                    if (!String.IsNullOrEmpty(returnUrl) && Url.IsLocalUrl(returnUrl))
                    {
                        return Redirect(returnUrl);
                    }

                    return RedirectToRoute("Users_default", new { controller = "UsersHome", action = "Index" });



                }
                else
                {
                    ModelState.AddModelError("", "用户名或密码不正确。");
                }
            }

            // Reached on invalid model state or bad credentials; the form needs a new token to be
            // posted again.
            SetToken();

            return View();

        }

        /// <summary>
        /// 注册
        /// </summary>
        /// <returns></returns>
        public ActionResult Register()
        {
            SetToken();
            return View();
        }

        [HttpPost]
        [AntiForgeryFilter(AntiForgeryFilterStandard.Register)]
        public ActionResult Register(RegisterModel model)
        {
            // Data-annotation errors are copied into ModelState under the "registerModel" prefix
            // and the form is returned at once, with a new token.
            var errors = DataAnnotationsValidationRunner.GetErrors(model);
            if (errors.Any())
            {
                var rulesException = new RulesException(errors);
                rulesException.AddModelStateErrors(this.ModelState, "registerModel");
                SetToken();
                return View(model);
            }

            // ModelState can still hold model-binding errors even after the data-annotation check
            // passes.
            if (ModelState.IsValid)
            {
                // Attempt to register the user
                MembershipCreateStatus createStatus = MembershipService.CreateUser(model);

                if (createStatus == MembershipCreateStatus.Success)
                {
                    // A new user is signed in at once, with a non-persistent cookie.
                    FormsService.SignIn(model.UserName, false /* createPersistentCookie */);
                    return RedirectToAction("Index", "Home");
                }
                else
                {
                    ModelState.AddModelError("", ErrorCodeToString(createStatus));
                }
            }

            // If we got this far, something failed, redisplay form
            SetToken();
            return View(model);
        }

        /// <summary>
        /// Each call creates a new AntiForgeryToken value, so every rendered form carries a new
        /// value under the same key.
        /// </summary>
        private void SetToken()
        {
            ViewData["key"] = _tokenKey;
            ViewData["value"] = new MvcShop.Extensions.Encryption.AntiForgeryToken().Value;
        }

        /// <summary>
        /// Turns each known MembershipCreateStatus failure into a Chinese message; any other value
        /// falls to the generic text.
        /// </summary>
        private static string ErrorCodeToString(MembershipCreateStatus createStatus)
        {
            // See http://go.microsoft.com/fwlink/?LinkID=177550 for
            // a full list of status codes.
            switch (createStatus)
            {
                case MembershipCreateStatus.DuplicateUserName:
                    return "用户名已经存在。请输入一个不同的用户名。";

                case MembershipCreateStatus.DuplicateEmail:
                    return "该电子邮件地址的用户名已经存在。请输入一个不同的电子邮件地址。";

                case MembershipCreateStatus.InvalidPassword:
                    return "所提供的密码是无效的。请输入一个有效的密码。";

                case MembershipCreateStatus.InvalidEmail:
                    return "电子邮件地址提供的是无效的。请检查该值，然后再试一次。";

                case MembershipCreateStatus.InvalidAnswer:
                    return "检索提供的密码答案无效。请检查该值，然后再试一次。";

                case MembershipCreateStatus.InvalidQuestion:
                    return "检索问题提供了密码是无效的。请检查该值，然后再试一次。";

                case MembershipCreateStatus.InvalidUserName:
                    return "用户提供的名称无效。请检查该值，然后再试一次。";

                case MembershipCreateStatus.ProviderError:
                    return "身份验证提供程序返回一个错误。请确认您的输入，然后再试一次。如果问题仍然存在，请联系系统管理员。";

                case MembershipCreateStatus.UserRejected:
                    return "用户创建的请求已被取消。请确认您的输入，然后再试一次。如果问题仍然存在，请联系系统管理员。";

                default:
                    return "一个未知的错误发生。请确认您的输入，然后再试一次。如果问题仍然存在，请联系系统管理员。";
            }
        }

        /// <summary>
        /// Returns ModelState.IsValid, so any earlier model error also fails this check.
        /// Each captcha text is checked once: it leaves the session here, and a missing one fails.
        /// </summary>
        private bool ValidateImgText(string ValidateText)
        {
            //验证码图片
            string imgValidateText = base.HttpContext.Session["RandomText"] as string;
            base.HttpContext.Session.Remove("RandomText");
            // When the posted text is empty and the stored one is empty (not missing), no error is added.
            if (!string.IsNullOrEmpty(ValidateText) || imgValidateText != "")
            {
                // Example: stored "AB12CD" and posted "ab12cd" become equal after ToUpper, so no
                // error is added.
                if (ValidateText == null || ValidateText.ToUpper() != imgValidateText)
                {
                    ModelState.AddModelError("ValidateText", "验证码不正确。");
                }
            }
            return ModelState.IsValid;
        }
    }
}
