/*
 * Admin controller for users, roles, controller/action records and the per-role permission rows
 * (ControllerActionRole, each with an IsAllowed flag). Every repository and IUsersService arrive
 * through the constructor; most POST actions run DataAnnotationsValidationRunner, copy any errors
 * into ModelState and redisplay the form, or else Add/Update, call SaveChanges and redirect. Index
 * and the permission pages fill one UsersViewData object, taken from UsersView.Data at
 * construction, through its With* methods and pass it to the view. Permission editing is a GET
 * that pages action records for a role, then a POST that reconciles the checked ids against the
 * ids the form covered.
 */
namespace MvcShop.MVC.Areas.Admin.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Web.Mvc;

    using MvcShop.Extensions;
    using MvcShop.Models;
    using MvcShop.Models.Repositories;
    using MvcShop.Models.Services;
    using MvcShop.Models.ViewDataModels;
    using xVal.ServerSide;

    public class UserAdminController : Controller
    {
        /// <summary>
        /// Rows per page on the role-permission pages; also handed to the view data through
        /// WithTotal.
        /// </summary>
        private const int pageSize = 30;

        public IUserRepository<User> _userRepository;
        public IUserInfoRepository<UserInfo> _userInfoRepository;
        public IRoleRepository<Role> _roleRepository;
        public IUserRoleRepository<UserRole> _userRoleRepository;
        public IControllerActionRepository<ControllerAction> _controllerActionRepository;
        public IControllerActionRoleRepository<ControllerActionRole> _controllerActionRoleRepository;
        public IUsersService _usersService;
        /// <summary>
        /// View-data object reached through EditUsersData; Index and the permission pages set its
        /// fields before passing it to a view.
        /// </summary>
        private UsersViewData _usersData;

        public UserAdminController(IUserRepository<User> userRepository,
            IUserInfoRepository<UserInfo> userInfoRepository,
            IRoleRepository<Role> roleRepository,
            IUserRoleRepository<UserRole> userRoleRepository,
            IControllerActionRepository<ControllerAction> controllerActionRepository,
            IControllerActionRoleRepository<ControllerActionRole> controllerActionRoleRepository,
            IUsersService usersService)
        {
            this._userRepository = userRepository;
            this._userInfoRepository = userInfoRepository;
            this._roleRepository = roleRepository;
            this._userRoleRepository = userRoleRepository;
            this._controllerActionRepository = controllerActionRepository;
            this._controllerActionRoleRepository = controllerActionRoleRepository;
            this._usersService = usersService;
            this._usersData = UsersView.Data;
        }

        #region 用户

        public ActionResult Index()
        {
            // Index shows every user-to-role pairing from the service together with the full role
            // list.
            EditUsersData.WithUserToRoleModels(_usersService.GetUserToRole());
            EditUsersData.WithRoles(_roleRepository.FindAll());
            return View(EditUsersData);
        }

        [HttpPost]
        public ActionResult FindUser(string userName, string email)
        {
            // Criteria start null. A user name alone gives UserName = name, an email alone gives
            // Email = email, and both give UserName AND Email. If neither is given, the method
            // redirects to Index before any query runs.
            ICriteria cr = null;
            if (!string.IsNullOrEmpty(userName) || !string.IsNullOrEmpty(email))
            {
                if (!string.IsNullOrEmpty(userName))
                    cr = new EqualCriteria("UserName", userName);
                if (!string.IsNullOrEmpty(email))
                    cr = cr == null ? new EqualCriteria("Email", email) : cr.And(new EqualCriteria("Email", email));
            }
            else
            {
                return RedirectToAction("Index");
            }
            // FirstOrDefault means the view gets null when nothing matches.
            var user = _userRepository.Find(cr).FirstOrDefault();
            return View(user);
        }
        #endregion

        #region 角色

        public ActionResult AddRole()
        {
            // Placeholder text that pre-fills the name box; adding reuses the EditRole view.
            var role = new Role() { RolesName = "请输入用户角色名称" };
            return View("EditRole", role);
        }

        [HttpPost]
        public ActionResult AddRole([Bind(Exclude = "RoleId")]Role role)
        {
            var errors = DataAnnotationsValidationRunner.GetErrors(role);
            if (errors.Any())
            {
                // Errors are keyed under the "role" prefix so they line up with the form fields.
                new RulesException(errors).AddModelStateErrors(this.ModelState, "role");
                return View("EditRole", role);
            }
            _roleRepository.Add(role);
            _roleRepository.SaveChanges();
            return RedirectToAction("Index");
        }

        public ActionResult EditRole(int id)
        {
            var role = _roleRepository.Find(id);
            return View(role);
        }

        [HttpPost]
        public ActionResult EditRole(Role role)
        {
            var errors = DataAnnotationsValidationRunner.GetErrors(role);
            if (errors.Any())
            {
                new RulesException(errors).AddModelStateErrors(this.ModelState, "role");
                return View(role);
            }
            // The posted role overwrites the stored one that has the same RoleId.
            _roleRepository.Update(role.RoleId, role);
            _roleRepository.SaveChanges();
            return RedirectToAction("Index");

        }

        public ActionResult DeleteRole(int id)
        {
            // The role is removed and saved first. Then every permission row whose RoleId matches
            // is deleted and saved in a second SaveChanges.
            _roleRepository.Del(_roleRepository.Find(id));
            _roleRepository.SaveChanges();

            //同时删除
            var crlist = _controllerActionRoleRepository.Find(new EqualCriteria("RoleId", id));
            if (crlist != null)
            {
                foreach (var cr in crlist)
                {
                    _controllerActionRoleRepository.Del(cr);
                }
                _controllerActionRoleRepository.SaveChanges();
            }
            return RedirectToAction("Index");
        }
        #endregion

        #region ControllerAction

        public ActionResult ListControllerAction()
        {
            var cacList = _controllerActionRepository.FindAll();
            return View(cacList);
        }

        public ActionResult NListControllerAction()
        {
            return View();
        }

        [HttpPost]
        public ActionResult GetControllerAction([DefaultValue(1)]int page,
            [DefaultValue(20)]int rp,
            [DefaultValue("ControllerActionId")]string sortname,
            [DefaultValue("asc")]string sortorder,
            [DefaultValue(null)]string query,
            [DefaultValue("ControlerName")]string qtype)
        {
            // Any sortorder other than "desc", including a missing one, sorts ascending.
            var ot = OrderType.ascending;
            if (sortorder == "desc")
                ot = OrderType.descending;

            // ControllerActionId != 0 is the default match-all filter. A query replaces it rather
            // than narrowing it, matching the trimmed text exactly against the column named by
            // qtype.
            ICriteria cr = new NotEqualCriteria("ControllerActionId", 0);

            if (!string.IsNullOrEmpty(query))
            {
                //query条件
                cr = new EqualCriteria(qtype, query.Trim());
            }

            var od = new Order(ot, new string[] { sortname });

            // The count uses the same criteria as the page query, so total reflects the filtered
            // set and not the whole table.
            var count = _controllerActionRepository.Count(cr);

            var list = _controllerActionRepository.Find(cr, page, rp, od);
            // Each row carries its id plus a cell array whose order must match the grid's columns;
            // the sixth cell joins names, e.g. "Product" and "Edit" give "Product/Edit".
            var rows = list.Select(n => new Rows()
            {
                id = n.ControllerActionId,
                cell = new object[]{
                    n.ControllerActionId,
                    n.ControlerDescription,
                    n.ActionDescription,
                    n.ControlerName,
                    n.Name,
                    n.ControlerName+"/"+n.Name,
                    n.IsControler,
                    n.IsAllowedNoneRoles,
                    n.IsAllowedAllRoles
                }
            });
            return Json(new
            {
                total = count,
                page = page,
                rows = rows
            });
        }

        public ActionResult AddControllerAction()
        {
            
            // The drop-down lists only controller-level records (IsControler true), with Name as
            // the value and ControlerDescription as the text.
            ViewData["ControllerSelectList"] = new SelectList(GetListCA(), "Name", "ControlerDescription");
            var cca = new ControllerAction()
            {
                Name = "请输入Controller或Action名称~！"
            };
            return View("EditControllerAction", cca);
        }

        [HttpPost]
        public ActionResult AddControllerAction([Bind(Exclude = "ControllerActionId")]ControllerAction controllerAction)
        {
            var errors = DataAnnotationsValidationRunner.GetErrors(controllerAction);
            if (errors.Any())
            {
                new RulesException(errors).AddModelStateErrors(this.ModelState, "controllerAction");
                return View("EditControllerAction", controllerAction);
            }
            _controllerActionRepository.Add(controllerAction);
            _controllerActionRepository.SaveChanges();

            // NListControllerAction renders an empty view; its rows are loaded afterwards from
            // GetControllerAction as JSON.
            return RedirectToAction("NListControllerAction");

        }

        public ActionResult EditControllerAction(int id)
        {
            ViewData["ControllerSelectList"] = new SelectList(GetListCA(), "Name", "ControlerDescription");
            var controllerAction = _controllerActionRepository.Find(id);
            return View(controllerAction);
        }

        [HttpPost]
        public ActionResult EditControllerAction(ControllerAction controllerAction)
        {
            var errors = DataAnnotationsValidationRunner.GetErrors(controllerAction);
            if (errors.Any())
            {
                new RulesException(errors).AddModelStateErrors(this.ModelState, "controllerAcion");
                return View(controllerAction);
            }
            _controllerActionRepository.Update(controllerAction.ControllerActionId, controllerAction);
            _controllerActionRepository.SaveChanges();
            return RedirectToAction("NListControllerAction");
        }
        public ActionResult DeleteControllerAction(int id)
        {
            _controllerActionRepository.Del(_controllerActionRepository.Find(id));
            _controllerActionRepository.SaveChanges();
            // Unlike the other ControllerAction writes, this one returns to Index.
            return RedirectToAction("Index");
        }

        public ActionResult DelControllerAction(string controllerActionId)
        {
            // ConvertIntList turns the posted id string into integers, and all of them are passed
            // to Del in one call.
            var ids = controllerActionId.ConvertIntList();
            _controllerActionRepository.Del(ids);
            return RedirectToAction("NListControllerAction");
        }

        #endregion

        #region 角色分配权限

        public ActionResult AddControllerActionRole(int id,
            [DefaultValue(null)]string ControllerSelecter,
            [DefaultValue(1)]int page,
            [DefaultValue("ControllerActionId")]string order,
            [DefaultValue("desc")]string oType)
        {
            // oType defaults to "desc"; only the exact value "asc" switches to ascending.
            var orderType = OrderType.descending;
            if (oType == "asc")
                orderType = OrderType.ascending;
            var orderF = new Order(orderType, new string[] { order });

            //DropDownListFor
            ViewData["ControllerSelectList"] = new SelectList(GetListCA(), "Name", "ControlerDescription");
            ViewData["roleId"] = id;

            // Only action-level records (IsControler false) are listed, optionally narrowed to one
            // controller named by ControllerSelecter.
            ICriteria cr = new EqualCriteria("IsControler", false);
            if (!string.IsNullOrEmpty(ControllerSelecter))
                cr = cr.And(new EqualCriteria("ControlerName", ControllerSelecter));

            // The page index, the filtered count and the page size go into the view data so the
            // view can build its pager; GetCAR then returns that page of actions for role id.
            EditUsersData.WithPageIndex(page);
            EditUsersData.WithCount(_controllerActionRepository.Count(cr));
            EditUsersData.WithTotal(pageSize);
            var fcaList = _usersService.GetCAR(cr, page, pageSize, orderF, id);

            EditUsersData.WithFControllerActions(fcaList);

            // The add and edit GET pages build identical data and share the
            // EditControllerActionRole view.
            return View("EditControllerActionRole", EditUsersData);
        }

        [HttpPost]
        public ActionResult AddControllerActionRole([DefaultValue(0)]int[] ControllerActionId, [DefaultValue(0)]int roleId)
        {
            // A missing array or a first element of 0 means nothing was checked, and roleId 0
            // means no role, so in those cases nothing is written. Otherwise every posted id gets
            // a new allowed row, without looking at the rows the role already has.
            if (ControllerActionId != null && ControllerActionId.Length > 0 && ControllerActionId[0] != 0 && roleId != 0)
            {
                foreach (var caId in ControllerActionId)
                {
                    var controllerActionRole = new ControllerActionRole()
                        {
                            ControlerActionId = caId,
                            IsAllowed = true,
                            RoleId = roleId
                        };
                    _controllerActionRoleRepository.Add(controllerActionRole);
                }
                _controllerActionRoleRepository.SaveChanges();
            }
            return RedirectToAction("Index");
        }

        public ActionResult EditControllerActionRole(int id,
            [DefaultValue(null)]string ControllerSelecter,
            [DefaultValue(1)]int page,
            [DefaultValue("ControllerActionId")]string order,
            [DefaultValue("desc")]string oType)
        {
            var orderType = OrderType.descending;
            if (oType == "asc")
                orderType = OrderType.ascending;
            var orderF = new Order(orderType, new string[] { order });

            //DropDownListFor
            ViewData["ControllerSelectList"] = new SelectList(GetListCA(), "Name", "ControlerDescription");
            ViewData["roleId"] = id;

            ICriteria cr = new EqualCriteria("IsControler", false);
            if (!string.IsNullOrEmpty(ControllerSelecter))
                cr = cr.And(new EqualCriteria("ControlerName", ControllerSelecter));

            EditUsersData.WithPageIndex(page);
            EditUsersData.WithCount(_controllerActionRepository.Count(cr));
            EditUsersData.WithTotal(pageSize);
            var fcaList = _usersService.GetCAR(cr, page, pageSize, orderF, id);

            EditUsersData.WithFControllerActions(fcaList);

            return View("EditControllerActionRole", EditUsersData);

        }

        [HttpPost]
        public ActionResult EditControllerActionRole([DefaultValue(null)]int[] ControllerActionId, [DefaultValue(0)]int roleId, string caId)
        {
            // With roleId 0 nothing is changed, but SaveChanges below still runs.
            if (roleId != 0)
            {

                // caIds is the full set of action ids the submitted form covered, while
                // ControllerActionId holds only the checked ones; ids in the first set but not the
                // second are switched off.
                var caIds = caId.ConvertIntList();
                // The role's existing rows are loaded once, and both passes below match against
                // this list by ControlerActionId.
                var crlist = _controllerActionRoleRepository.Find(new EqualCriteria("RoleId", roleId));
                //编辑操作
                if (ControllerActionId != null)
                {
                    #region 数组不为空时
                    // For each checked id, an existing row is re-enabled only if it was
                    // disallowed, and a new allowed row is added only when no row exists, so
                    // repeated submits add no duplicates.
                    foreach (var ci in ControllerActionId)
                    {
                        bool hasExsit = false;
                        foreach (var cr in crlist)
                        {
                            if (cr.ControlerActionId == ci)
                            {
                                hasExsit = true;
                                if (!cr.IsAllowed)
                                {
                                    cr.IsAllowed = true;
                                    _controllerActionRoleRepository.Update(cr.ControllerActionRoleId, cr);
                                }
                                break;
                            }
                        }
                        if (!hasExsit)
                        {
                            var controllerActionRole = new ControllerActionRole()
                            {
                                ControlerActionId = ci,
                                IsAllowed = true,
                                RoleId = roleId
                            };
                            _controllerActionRoleRepository.Add(controllerActionRole);
                        }
                    }

                    // Example: caIds {3,5,7} with {5} checked gives delIds {3,7}. The row for 3 is
                    // set IsAllowed false, and 7 is skipped if the role has no row for it.
                    var delIds = new List<int>();
                    //对caIds排除ControllerActionId，添加进delIds
                    foreach (var cr in caIds)
                    {
                        bool isExsit = false;
                        foreach (var ci in ControllerActionId)
                        {
                            if (ci == cr)
                            {
                                isExsit = true;
                                break;
                            }
                        }
                        if (!isExsit)
                        {
                            delIds.Add(cr);
                        }
                    }
                    foreach (var id in delIds)
                    {
                        int delId = id;
                        // Zero ids are skipped and never matched against rows.
                        if (delId == 0)
                        {
                            continue;
                        }
                        else
                        {
                            //1.获取crlist中的cr
                            foreach (var cr in crlist)
                            {
                                if (cr.ControlerActionId == delId)
                                {
                                    //修改IsAllow
                                    if (cr.IsAllowed)
                                    {
                                        cr.IsAllowed = false;
                                        _controllerActionRoleRepository.Update(cr.ControllerActionRoleId, cr);
                                    }
                                    break;
                                }
                            }
                        }

                    }
                    #endregion
                }
                else
                {
                    #region 数组为空时
                    // With nothing checked, every nonzero id in caIds is disabled for the role.
                    foreach (var delId in caIds)
                    {
                        if (delId == 0)
                        {
                            continue;
                        }
                        else
                        {
                            //1.获取crlist中的cr
                            foreach (var cr in crlist)
                            {
                                if (cr.ControlerActionId == delId)
                                {
                                    //修改IsAllow
                                    if (cr.IsAllowed)
                                    {
                                        cr.IsAllowed = false;
                                        _controllerActionRoleRepository.Update(cr.ControllerActionRoleId, cr);
                                    }
                                    break;
                                }
                            }
                        }

                    }
                    #endregion
                }
            }
            // Adds and updates from both branches are written together by this single save.
            _controllerActionRoleRepository.SaveChanges();
            return RedirectToAction("Index");
        }
        #endregion

        #region UserRole

        public ActionResult AddUserRole(Role role)
        {
            // The Role is bound from request values, so the form opens with that role's id and
            // name filled in.
            var model = new UserToRoleModel() { RoleId = role.RoleId, RolesName = role.RolesName };
            return View("EditUserRole", model);
        }
        [HttpPost]
        public ActionResult AddUserRole([Bind(Exclude = "UserRoleId")]UserToRoleModel userToRoleModel)
        {
            var errors = DataAnnotationsValidationRunner.GetErrors(userToRoleModel);
            if (errors.Any())
            {
                new RulesException(errors).AddModelStateErrors(this.ModelState, "userToRoleModel");
                return View("EditUserRole", userToRoleModel);
            }
            // Only UserId and RoleId are copied from the form model into the stored link.
            var userRole = new UserRole()
            {
                UserId = userToRoleModel.UserId,
                RoleId = userToRoleModel.RoleId
            };
            _userRoleRepository.Add(userRole);
            _userRoleRepository.SaveChanges();
            return RedirectToAction("Index");
        }

        public ActionResult EditUserRole(int id)
        {
            var userRole = _userRoleRepository.Find(id);
            return View(userRole);
        }

        [HttpPost]
        public ActionResult EditUserRole(UserRole userRole)
        {
            var errors = DataAnnotationsValidationRunner.GetErrors(userRole);
            if (errors.Any())
            {
                new RulesException(errors).AddModelStateErrors(this.ModelState, "userRole");
                return View(userRole);
            }
            // The posted link replaces the stored one that has the same UserRoleId.
            _userRoleRepository.Update(userRole.UserRoleId, userRole);
            _userRoleRepository.SaveChanges();
            return RedirectToAction("Index");
        }

        public ActionResult DeleteUserRole(int id)
        {
            _userRoleRepository.Del(_userRoleRepository.Find(id));
            _userRoleRepository.SaveChanges();
            return RedirectToAction("Index");
        }
        #endregion

        #region UserInfo

        public ActionResult UserInfoDetails(int id)
        {
            // Looks up the UserInfo by its UserId column rather than its own key; the view gets
            // null when there is none.
            var userInfo = _userInfoRepository.Find(new EqualCriteria("UserId", id)).FirstOrDefault();
            return View(userInfo);
        }
        #endregion

        #region 辅助相关
        public IEnumerable<ControllerAction> GetListCA()
        {
            // Returns controller-level records, the source for every ControllerSelectList
            // drop-down.
            return _controllerActionRepository.Find(new EqualCriteria("IsControler", true));
        }
        #endregion

        #region 用户角色
        //查询用户名对应的用户 -返回一个UserId值（不存在为0，已分配角色为-1）
        [HttpPost]
        public ActionResult GetUserForJson(string userName)
        {
            // Empty input throws ArgumentNullException, and names shorter than 6 characters throw
            // ArgumentException, both before any lookup.
            if (string.IsNullOrEmpty(userName))
                throw new ArgumentNullException("用户名不能为空。");
            if (userName.Length < 6)
                throw new ArgumentException("不是有效的用户名。");
            User user = _userRepository.GetUserByName(userName);
            if (user == null)
            {
                user = new User { UserId = 0 };
            }
            else
            {
                var cr2 = new EqualCriteria("UserId", user.UserId);

                var ssList = _userRoleRepository.Find(cr2);
                // A user who already has any UserRole row is replaced by a fresh User with UserId
                // -1, so none of that user's own fields reach the JSON. For example, an existing
                // user with one role gives UserId -1, and an unknown name gives UserId 0.
                if (ssList.Count() != 0)
                    user = new User { UserId = -1 };
            }
            return Json(user);
        }
        #endregion
        /// <summary>
        /// Read-only accessor through which actions fill and pass the shared view-data object.
        /// </summary>
        private UsersViewData EditUsersData { get { return _usersData; } }
    }
}
