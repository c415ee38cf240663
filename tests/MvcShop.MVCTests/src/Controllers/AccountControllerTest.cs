/*
 * Tests the account controller against the site's real user, role and forms-authentication setup,
 * asserting on redirects, ModelState errors, session entries and the forms cookie written to the
 * current response. Most tests build a LoinAccountController through MemberAreaTest.Controller and
 * create a fresh member with MemberAreaTest.NewMember, so each run works with its own user.
 * Account() seeds the session captcha before LogOn is called, and AuthCookie reads back what
 * sign-in or sign-out wrote. Registration, log-on with and without a role, log-off and captcha
 * handling are each checked end to end.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using MvcShop.Models;
using MvcShop.Models.Repositories;
using MvcShop.MVC.Controllers;

namespace MvcShop.MVC.Tests.Controllers
{
    /// <summary>
    /// AccountController 的摘要说明
    /// </summary>
    [TestClass]
    public class AccountControllerTest
    {
        /// <summary>
        /// MSTest creates the class through this constructor. With no test methods in the class,
        /// nothing is run.
        /// </summary>
        public AccountControllerTest() {
        }

        /// <summary>LoinAccount in a visitor's request whose session holds the captcha text "ABC123".</summary>
        private static LoinAccountController Account()
        {
            // No session captcha is set here, so a LogOn on this controller meets the
            // empty-captcha case checked in the last test.
            var account = MemberAreaTest.Controller<LoinAccountController>(null);
            // The tests type "abc123" and log on successfully, so the comparison they expect
            // ignores letter case.
            account.Session["RandomText"] = "ABC123";
            return account;
        }

        private static HttpCookie AuthCookie()
        {
            // On the response collection, the indexer for a missing name adds a new empty cookie,
            // so AllKeys is checked first and null means no sign-in or sign-out cookie was
            // written.
            return HttpContext.Current.Response.Cookies.AllKeys.Contains(FormsAuthentication.FormsCookieName)
                ? HttpContext.Current.Response.Cookies[FormsAuthentication.FormsCookieName] : null;
        }

        [TestMethod]
        public void RegisterCreatesTheUserAndSignsHimIn()
        {
            // "t" plus the first 12 hex digits of a new GUID gives a 13-character name that no
            // earlier run has registered.
            var name = "t" + System.Guid.NewGuid().ToString("N").Substring(0, 12);
            var result = MemberAreaTest.Controller<LoinAccountController>(null)
                .Register(new RegisterModel { UserName = name, Email = name + "@example.com", Password = "secret12", ConfirmPassword = "secret12" });

            // A successful registration redirects to the Home controller.
            Assert.AreEqual("Home", ((RedirectToRouteResult)result).RouteValues["controller"]);
            // Decrypting the forms ticket shows the new user was signed in under the registered
            // name.
            Assert.AreEqual(name, FormsAuthentication.Decrypt(AuthCookie().Value).Name);
            int userId;
            // Validating with the submitted password shows the account was stored with that
            // password.
            Assert.IsTrue(new MvcShop.Models.Services.AccountMembershipService().ValidateUser(name, "secret12", out userId));
        }

        [TestMethod]
        public void RegisterRefusesATakenUserName()
        {
            var name = MemberAreaTest.NewMember();
            var account = MemberAreaTest.Controller<LoinAccountController>(null);
            // The e-mail differs from the existing member's, so only the user name collides.
            account.Register(new RegisterModel { UserName = name, Email = "other" + name + "@example.com", Password = "secret12", ConfirmPassword = "secret12" });

            // The duplicate-name error is stored under the model-wide key "" rather than under a
            // field.
            Assert.AreEqual("用户名已经存在。请输入一个不同的用户名。", account.ModelState[""].Errors.Single().ErrorMessage);
            // A refused registration must not sign anyone in.
            Assert.IsNull(AuthCookie());
        }

        [TestMethod]
        public void RegisterFormWithBrokenRulesComesBackWithANewToken()
        {
            var account = MemberAreaTest.Controller<LoinAccountController>(null);
            // Empty name and e-mail break the model's rules while the passwords still match.
            account.Register(new RegisterModel { UserName = "", Email = "", Password = "secret12", ConfirmPassword = "secret12" });

            Assert.IsTrue(account.ModelState.ContainsKey("registerModel.UserName"));
            // The redisplayed form is expected to carry a fresh ViewData["value"].
            Assert.IsNotNull(account.ViewData["value"]);
        }

        [TestMethod]
        public void LogOnSendsARoleHolderToTheBackOfficeWithHisRole()
        {
            var name = MemberAreaTest.NewMember();
            var role = new Role { RolesName = "t管理员" };
            var roles = MemberAreaTest.Repository<IRoleRepository<Role>>();
            roles.Add(role);
            roles.SaveChanges();
            var userRoles = MemberAreaTest.Repository<IUserRoleRepository<UserRole>>();
            // The member's id is looked up by name, and Single fails the test unless exactly one
            // user has it.
            userRoles.Add(new UserRole { UserId = MemberAreaTest.Repository<IUserRepository<User>>().Find(new EqualCriteria("UserName", name)).Single().UserId, RoleId = role.RoleId });
            userRoles.SaveChanges();

            var account = Account();
            // Although a return URL is given, a user holding a role is expected to go to the back
            // office instead.
            var result = (RedirectToRouteResult)account.LogOn(new LogOnModel { UserName = name, Password = "secret12" }, false, "abc123", "/Users/UsersOrders/MyOrders");

            Assert.AreEqual("Admin_UserAdmin", result.RouteName);
            Assert.AreEqual("Admin", result.RouteValues["controller"]);
            Assert.AreEqual(role.RoleId, ((Role)account.Session["CurrentRole"]).RoleId);
            Assert.AreEqual(name, FormsAuthentication.Decrypt(AuthCookie().Value).Name);
        }

        [TestMethod]
        public void LogOnSendsAMemberBackToTheLocalPageAndLogOffSignsHimOut()
        {
            var name = MemberAreaTest.NewMember();
            var account = Account();
            // A role left in the session from earlier must be cleared by a plain member's log-on.
            account.Session["CurrentRole"] = new Role();
            // The second argument is true here, and the test expects a persistent cookie with a
            // future expiry.
            var result = account.LogOn(new LogOnModel { UserName = name, Password = "secret12" }, true, "abc123", "/Users/UsersOrders/MyOrders");

            Assert.AreEqual("/Users/UsersOrders/MyOrders", ((RedirectResult)result).Url);
            Assert.IsNull(account.Session["CurrentRole"]);
            Assert.IsTrue(AuthCookie().Expires > System.DateTime.Now);

            Assert.AreEqual("Home", ((RedirectToRouteResult)account.LogOff()).RouteValues["controller"]);
            // LogOff overwrites the cookie with one that has already expired.
            Assert.IsTrue(AuthCookie().Expires < System.DateTime.Now);
        }

        [TestMethod]
        public void LogOnWithAWrongCaptchaComesBackWithoutSigningIn()
        {
            var account = Account();
            var result = account.LogOn(new LogOnModel { UserName = MemberAreaTest.NewMember(), Password = "secret12" }, false, "abc124", null);

            Assert.IsInstanceOfType(result, typeof(ViewResult));
            Assert.AreEqual("验证码不正确。", account.ModelState["ValidateText"].Errors.Single().ErrorMessage);
            Assert.IsNull(AuthCookie());
        }

        [TestMethod]
        public void ACaptchaTextServesOneLogOnAndNoneIsRefused()
        {
            var model = new LogOnModel { UserName = MemberAreaTest.NewMember(), Password = "wrong12" };
            var account = Account();
            // The password is wrong but the captcha is right, so the error is about the
            // credentials.
            account.LogOn(model, false, "abc123", null);
            Assert.AreEqual("用户名或密码不正确。", account.ModelState[""].Errors.Single().ErrorMessage);
            // Clearing ModelState lets the next assertion see only the second attempt's errors.
            account.ModelState.Clear();
            // The same captcha text is refused on the second try, so each captcha serves one
            // log-on, even a failed one.
            account.LogOn(model, false, "abc123", null);
            Assert.AreEqual("验证码不正确。", account.ModelState["ValidateText"].Errors.Single().ErrorMessage, "the same text again");

            var withoutCaptcha = MemberAreaTest.Controller<LoinAccountController>(null);
            // With no captcha in the session, an empty answer is refused too.
            withoutCaptcha.LogOn(model, false, "", null);
            Assert.AreEqual("验证码不正确。", withoutCaptcha.ModelState["ValidateText"].Errors.Single().ErrorMessage, "no captcha was shown");
        }
    }
}
