/*
 * Admin pages for listing, viewing, editing, approving, deleting and searching membership users,
 * all through one IUserService. By default that service wraps the configured ASP.NET Membership
 * provider. Every page-returning action asks the service for one page of PageSize users,
 * defaulting a missing page index to 0. Every POST action loads the user by id, changes it, saves
 * it through the service, and redirects to a GET action so that a browser refresh does not resend
 * the form.
 */
namespace MvcShop.MVC.Areas.Admin.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Web.Mvc;
    using MvcMembership;
    using PagedList;
    using System.Web.Security;
    using MvcShop.Models.ViewDataModels.UserAdministration;
    using MvcShop.Models;
    using Roles = System.Web.Security.Roles;

    public class UsersManageController : Controller
    {
        /// <summary>
        /// Every paged query passes this number of users per page.
        /// </summary>
        private const int PageSize = 10;
        private readonly IUserService _userService;

        /// <summary>
        /// The parameterless constructor lets MVC build the controller without a dependency
        /// resolver by wrapping the current Membership.Provider.
        /// </summary>
        public UsersManageController()
            : this(new AspNetMembershipProviderWrapper(Membership.Provider))
        {
        }
        /// <summary>
        /// Takes any IUserService, so tests or other stores can replace the membership provider.
        /// </summary>
        public UsersManageController(IUserService userService)
        {
            _userService = userService;
        }

        /// <summary>
        /// 所有用户
        /// </summary>
        /// <param name="index">用户页索引</param>
        /// <returns>用户页</returns>
        public ActionResult Index(int? index)
        {
            IPagedList<MembershipUser> result = _userService.FindAll(index ?? 0, PageSize);
            return View(result);

        }
        /// <summary>
        /// 用户详情
        /// </summary>
        /// <param name="id">用户id</param>
        /// <returns></returns>
        public ViewResult Details(Guid id)
        {
            var user = _userService.Get(id);
            // The status checks run in a fixed order, and the first one that matches wins. A user
            // who is online shows as Online even if they are locked out. An offline user who is
            // both unapproved and locked out shows as NotApproved. Roles is always left null here.
            var model = new DetailsViewModel
                            {
                                DisplayName = user.UserName,
                                User = user,
                                Roles = null,
                                Status = user.IsOnline
                                             ? DetailsViewModel.StatusEnum.Online
                                             : !user.IsApproved
                                                   ? DetailsViewModel.StatusEnum.NotApproved
                                                   : user.IsLockedOut
                                                         ? DetailsViewModel.StatusEnum.LockedOut
                                                         : DetailsViewModel.StatusEnum.Offline
                            };

            return View(model);
        }
        /// <summary>
        /// 修改用户
        /// </summary>
        /// <param name="id"></param>
        /// <param name="email"></param>
        /// <param name="comment"></param>
        /// <returns></returns>
        [AcceptVerbs(HttpVerbs.Post)]
        public RedirectToRouteResult Details(Guid id, 
            [Bind(Prefix = "User.Email")]string email,
            [Bind(Prefix = "User.Comment")]string comment)
        {
            var user = _userService.Get(id);
            user.Email = email;
            user.Comment = comment;
            _userService.Update(user);
            // Redirecting back to the GET Details action shows the saved values and avoids a
            // repeated POST on refresh.
            return RedirectToAction("Details", new {id});
        }
        /// <summary>
        /// 更改用户激活状态
        /// </summary>
        /// <param name="id">用户id</param>
        /// <param name="isApproved">用户激活状态</param>
        /// <returns></returns>
        [AcceptVerbs(HttpVerbs.Post)]
        public RedirectToRouteResult ChangeApproval(Guid id, bool isApproved)
        {
            var user = _userService.Get(id);
            user.IsApproved = isApproved;
            _userService.Update(user);

            return RedirectToAction("Details", new {id});
        }
        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="id">用户id</param>
        /// <returns>用户页</returns>
        [AcceptVerbs(HttpVerbs.Post)]
        public RedirectToRouteResult DeleteUser(Guid id)
        {
            // The user is loaded first because the service deletes a MembershipUser object, not an
            // id.
            _userService.Delete(_userService.Get(id));
            return RedirectToAction("Index");
        }
        /// <summary>
        /// When both a user name and an email are given, only the user name is searched and the
        /// email is ignored.
        /// </summary>
        public ActionResult FindUser(int? index, [Bind(Prefix="userName")]string userName, [Bind(Prefix="email")]string email)
        {
            IPagedList<MembershipUser> result;
            if (!String.IsNullOrEmpty(userName) || !String.IsNullOrEmpty(email))
            {
                if (!String.IsNullOrEmpty(userName))
                {
                    result = _userService.FindByUserName(userName, index ?? 0, PageSize);
                }
                else
                {
                    result = _userService.FindByEmail(email, index ?? 0, PageSize);
                }
            }
            else
            {
                // The "_FORM" key attaches the message to the form as a whole rather than to one
                // field. The full user list is then shown in the Index view in place of an empty
                // search result.
                ModelState.AddModelError("_FORM", "请输入您要搜索的用户名或Email.");
                return View("Index", _userService.FindAll(index ?? 0, PageSize));
            }
            // Both search terms are put back in ViewData so the view can refill the search boxes
            // and keep them in its paging links.
            ViewData["userName"] = userName;
            ViewData["email"] = email;
            return View(result);
        }
    }
}
