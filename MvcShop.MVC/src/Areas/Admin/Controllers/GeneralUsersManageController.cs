/*
 * Admin pages for listing, searching, viewing and deleting user accounts. Index fills the shared
 * UsersViewData with paging numbers and one page of users for a server-rendered list. GetUserList
 * answers the grid posted from the NIndex view with JSON built from a filter, sort and page.
 * FindUser looks up one user by exact name and/or email. Delete and Del remove a user's UserInfo
 * rows before the User rows.
 */
using System;
using System.Web.Mvc;
using MvcShop.Models.Repositories;
using MvcShop.Models;
using MvcShop.Models.ViewDataModels;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using MvcShop.Extensions;

namespace MvcShop.MVC.Areas.Admin.Controllers
{
    public class GeneralUsersManageController : Controller
    {
        /// <summary>
        /// Rows per page for Index; GetUserList takes its page size from the posted rp instead.
        /// </summary>
        public const int pageSize = 40;
        public IUserRepository<User> _userRepository;
        public IUserInfoRepository<UserInfo> _userInfoRepository;
        UsersViewData _usersData;

        public GeneralUsersManageController(IUserRepository<User> userRepository, IUserInfoRepository<UserInfo> userInfoRepository)
        {
            _userRepository = userRepository;
            _userInfoRepository = userInfoRepository;
            // Index writes its paging fields and user page into this object, which is reached
            // through UsersData.
            _usersData = UsersView.Data;
        }
        public ActionResult Index(int? page)
        {
            // Matches every user whose UserId is not 0.
            var criteria = new NotEqualCriteria("UserId", 0);
            // A missing page means the first page, so /Index gives PageIndex 1 and ?page=3 gives
            // PageIndex 3.
            UsersData.WithPageIndex(page==null? 1:Convert.ToInt32(page));
            UsersData.WithCount(_userRepository.Count(criteria));
            UsersData.WithTotal(pageSize);
            var order = new Order(OrderType.Desc, "LastLoginTime");
            // Users who logged in most recently come first.
            UsersData.WithUsers(_userRepository.FindAll(UsersData.PageIndex, pageSize, order));
            return View(UsersData);
        }
        public ActionResult NIndex()
        {
           return View();
        }
        [HttpPost]
        public ActionResult GetUserList([DefaultValue(1)]int page,
                                            [DefaultValue(20)]int rp,
                                            [DefaultValue("UserId")]string sortname,
                                            [DefaultValue("desc")]string sortorder,
                                            [DefaultValue(null)]string query,
                                            [DefaultValue("UserName")]string qtype)
        {
            // Any sortorder other than the exact string "asc", including null, sorts descending.
            OrderType ot = OrderType.Desc;
            if (sortorder == "asc") ot = OrderType.Asc;
            ICriteria criteria = new NotEqualCriteria("UserId",0);
            int id;
            if (!string.IsNullOrEmpty(query))
            {
                if (qtype == "UserId")
                {
                    // A UserId search that is not a number, such as "abc", keeps the default
                    // criteria, so the whole list comes back.
                    if (int.TryParse(query, out id))
                        criteria = new EqualCriteria(qtype, id);
                }
                else
                {
                    // The posted qtype is used as the column name for a LIKE match on the query
                    // text.
                    criteria = new LikeCriteria(qtype, query);
                }
            }
            var order = new Order(ot,sortname);
            // The count uses the same criteria as the page query, so the grid's total matches the
            // filtered rows.
            int total = _userRepository.Count(criteria);
            var productList = _userRepository.Find(criteria, page, rp, order);
            // The cell order is fixed: id, name, email, last IP, last login, last logout and login
            // count, with the dates turned into strings in the server's culture.
            var rows = from n in productList select new Rows() { id = n.UserId, cell = new object[] { n.UserId, n.UserName, n.Email,n.LastLoginIP,n.LastLoginTime.ToString(),n.LastLogoutTime.ToString(),n.LoginTimes } };
            return Json(new GridJson<int, int, IEnumerable<Rows>>(total,page, rows));
        }

        [HttpPost]
        public ActionResult FindUser(string userName,string email) 
        {
            ICriteria criterion=null;
            // With neither field filled in, the search falls back to the full list.
            if (!string.IsNullOrEmpty(userName) || !string.IsNullOrEmpty(email))
            {
                if(!string.IsNullOrEmpty(userName)) criterion= new EqualCriteria("UserName", userName);
                // When both fields are given they are joined with And, so a user must match both
                // exactly.
                if(!string.IsNullOrEmpty(email)) criterion = criterion == null ? new EqualCriteria("Email", email) : criterion.And(new EqualCriteria("Email", email));
            }
            else {
                return RedirectToAction("Index");
            }

            // The view receives the first match, or null when nothing matches.
            User user = _userRepository.Find(criterion).FirstOrDefault();

            return View(user);
        }
        public ActionResult Details(int id)
        {
            var userInfo = _userInfoRepository.Find(new EqualCriteria("UserId", id)).FirstOrDefault();
            return View(userInfo);
        }
        public ActionResult Delete(int id)
        {
            var userInfo = _userInfoRepository.Find(new EqualCriteria("UserId", id)).FirstOrDefault();
            // The user's info row is deleted and saved first, then the user row is deleted and
            // saved.
            if (userInfo != null)
            {
                _userInfoRepository.Del(userInfo);
                _userInfoRepository.SaveChanges();
            }
            _userRepository.Del(_userRepository.Find(id));
            _userRepository.SaveChanges();
            return RedirectToAction("Index");
        }
        public ActionResult Del(string userId)
        {
            // The posted userId text is turned into a list of ids, and the same list goes to both
            // repositories.
            var delItems = StringExtensions.ConvertIntList(userId);
            _userInfoRepository.Del(delItems);
            _userRepository.Del(delItems);
            return RedirectToAction("NIndex");
        }
        public UsersViewData UsersData
        {
            get { return _usersData; }
        }
    }
}
