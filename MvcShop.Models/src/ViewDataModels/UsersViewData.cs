/*
 * Carries the data for the user, role and permission management views in one object that is filled
 * by chaining. UsersView.Data hands out a new empty instance on every read. Each With method
 * stores its argument in the matching property and returns the same instance. WithTotal derives
 * the page count from Count, so WithCount must come before WithTotal in the chain.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MvcShop.Models.ViewDataModels
{
    /// <summary>
    /// Adds one single-item property and one collection property per entity, plus paging and search
    /// fields, to ViewDataBase. Any property not set through a With call stays null, or zero for
    /// the numbers.
    /// </summary>
    public class UsersViewData : ViewDataBase
    {
        /// <summary>
        /// 页面序号
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// 总页数
        /// </summary>
        public int Total { get; set; }

        /// <summary>
        /// 搜索关键字
        /// </summary>
        public string KeyWord { get; set; }

        /// <summary>
        /// 单个用户变量
        /// </summary>
        public User User { get; set; }

        /// <summary>
        /// 用户变量集
        /// </summary>
        public IEnumerable<User> Users { get; set; }

        /// <summary>
        /// 单个角色变量
        /// </summary>
        public Role Role { get; set; }

        /// <summary>
        /// 角色变量集
        /// </summary>
        public IEnumerable<Role> Roles { get; set; }

        /// <summary>
        /// 单个用户角色变量
        /// </summary>
        public UserRole UserRole { get; set; }

        /// <summary>
        /// 用户角色变量集
        /// </summary>
        public IEnumerable<UserRole> UserRoles { get; set; }

        /// <summary>
        /// 单个控制器或Action变量
        /// </summary>
        public ControllerAction ControllerAction { get; set; }

        /// <summary>
        /// 控制器或Action变量集
        /// </summary>
        public IEnumerable<ControllerAction> ControllerActions { get; set; }

        /// <summary>
        /// 控制器或Action角色变量
        /// </summary>
        public ControllerActionRole ControllerActionRole { get; set; }

        /// <summary>
        /// 控制器或Action角色变量集
        /// </summary>
        public IEnumerable<ControllerActionRole> ControllerActionRoles { get; set; }

        /// <summary>
        /// 单个用户信息变量
        /// </summary>
        public UserInfo UserInfo { get; set; }

        /// <summary>
        /// 用户信息变量集
        /// </summary>
        public IEnumerable<UserInfo> UserInfos { get; set; }

        /// <summary>
        /// 用户分配角色模型空
        /// </summary>
        public UserToRoleModel UserToRoleModel { get; set; }

        /// <summary>
        /// 用户分配角色模型
        /// </summary>
        public IEnumerable<UserToRoleModel> UserToRoleModels { get; set; }

        /// <summary>
        /// 所有控制器及其下的Action列表
        /// </summary>
        public IEnumerable<FControllerAction> FControllerActions { get; set; }

        /// <summary>
        /// 绑定用户单个
        /// </summary>
        public UsersViewData WithUser(User user)
        {
            // Like every With method, this overwrites any earlier value and returns this. Calls
            // can therefore be chained in any order, except that WithTotal must follow WithCount.
            this.User = user;
            return this;
        }

        /// <summary>
        /// 绑定用户集合
        /// </summary>
        public UsersViewData WithUsers(IEnumerable<User> users)
        {
            // Stores the sequence as given; a lazy query is not run here but only when the view
            // enumerates it.
            this.Users = users;
            return this;
        }

        /// <summary>
        /// 绑定角色单个
        /// </summary>
        public UsersViewData WithRole(Role role)
        {
            this.Role = role;
            return this;
        }

        /// <summary>
        /// 绑定角色集合
        /// </summary>
        public UsersViewData WithRoles(IEnumerable<Role> roles)
        {
            this.Roles = roles;
            return this;
        }

        /// <summary>
        /// 绑定用户角色单个
        /// </summary>
        public UsersViewData WithUserRole(UserRole userRole)
        {
            // UserRole pairs a UserId with a RoleId under the rules in UserRoleMetadata.
            this.UserRole = userRole;
            return this;
        }

        /// <summary>
        /// 绑定用户角色集合
        /// </summary>
        public UsersViewData WithUserRoles(IEnumerable<UserRole> userRoles)
        {
            // The reference is stored, not copied, so later changes to a passed list show through
            // in the view data.
            this.UserRoles = userRoles;
            return this;
        }

        /// <summary>
        /// 绑定控制器或Action单个
        /// </summary>
        public UsersViewData WithControllerAction(ControllerAction controllerAction)
        {
            this.ControllerAction = controllerAction;
            return this;
        }

        /// <summary>
        /// 绑定控制器或Action集合
        /// </summary>
        public UsersViewData WithControllerActions(IEnumerable<ControllerAction> controllerActions)
        {
            this.ControllerActions = controllerActions;
            return this;
        }

        /// <summary>
        /// 绑定控制器或Action角色单个
        /// </summary>
        public UsersViewData WithControllerActionRole(ControllerActionRole controllerActionRole)
        {
            this.ControllerActionRole = controllerActionRole;
            return this;
        }

        /// <summary>
        /// 绑定控制器或Action角色集合
        /// </summary>
        public UsersViewData WithControllerActionRoles(IEnumerable<ControllerActionRole> controllerActionRoles)
        {
            this.ControllerActionRoles = controllerActionRoles;
            return this;
        }

        /// <summary>
        /// 绑定用户信息单个
        /// </summary>
        public UsersViewData WithUserInfo(UserInfo userInfo)
        {
            this.UserInfo = userInfo;
            return this;
        }

        /// <summary>
        /// 绑定用户信息集合
        /// </summary>
        public UsersViewData WithUserInfos(IEnumerable<UserInfo> userInfos)
        {
            this.UserInfos = userInfos;
            return this;
        }

        /// <summary>
        /// 绑定用户分配角色模型空
        /// </summary>
        public UsersViewData WithUserToRoleModel(UserToRoleModel userToRoleModel)
        {
            // The single UserToRoleModel and the UserToRoleModels sequence are independent;
            // setting one leaves the other untouched.
            this.UserToRoleModel = userToRoleModel;
            return this;
        }
        /// <summary>
        /// 绑定用户分配角色模型
        /// </summary>
        public UsersViewData WithUserToRoleModels(IEnumerable<UserToRoleModel> userToRoleModels)
        {
            this.UserToRoleModels = userToRoleModels;
            return this;
        }

        /// <summary>
        /// 绑定所有控制器及其下的Action列表
        /// </summary>
        public UsersViewData WithFControllerActions(IEnumerable<FControllerAction> fControllerActions)
        {
            this.FControllerActions = fControllerActions;
            return this;
        }

        /// <summary>
        /// 绑定页面序号
        /// </summary>
        public UsersViewData WithPageIndex(int pageIndex)
        {
            // Stored as given; nothing here checks it against Total.
            this.PageIndex = pageIndex;
            return this;
        }

        /// <summary>
        /// 绑定数量
        /// </summary>
        public UsersViewData WithCount(int count)
        {
            // Count is the item total that WithTotal divides into pages, so set it first.
            this.Count = count;
            return this;
        }

        /// <summary>
        /// 按页面大小计算并绑定总页数
        /// </summary>
        public UsersViewData WithTotal(int pageSize)
        {
            // This is ceiling division kept at a minimum of 1. Count 23 with pageSize 10 gives (23
            // + 9) / 10 = 3, and Count 0 gives 9 / 10 = 0, which is raised to 1. pageSize must be
            // positive; zero throws DivideByZeroException.
            this.Total = Math.Max((Count + pageSize - 1) / pageSize, 1);
            return this;
        }

        /// <summary>
        /// 绑定搜索关键字
        /// </summary>
        public UsersViewData WithKeyWord(string keyWord)
        {
            // Stored as given, null included.
            this.KeyWord = keyWord;
            return this;
        }
    }

    /// <summary>
    /// Entry point for building a UsersViewData in a single expression.
    /// </summary>
    public static class UsersView
    {
        /// <summary>
        /// 获得一个UsersViewData对象
        /// </summary>
        public static UsersViewData Data
        {
            get
            {
                // Creates a new object per read, so two chains started from UsersView.Data never
                // share state.
                return new UsersViewData();
            }
        }
    }
}
