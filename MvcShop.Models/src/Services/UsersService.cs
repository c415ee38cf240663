/*
 * Serves user accounts, logins, roles and per-role action permissions through the dataContext this
 * class inherits. Reads use LINQ queries over its entity sets, and writes change tracked entities
 * and then call SaveChanges. ValidateUser records each login, including the time a session is
 * treated as ended, and GetUser reads that time back to decide whether a user is online. GetCAR
 * builds a filtered, ordered and paged list of controller actions and adds to each one the
 * permission flag for a given role.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MvcShop.Extensions;
using MvcShop.Models.Repositories;
using MvcShop.Models.ViewDataModels;
using System.Linq.Expressions;
using System.Data.Objects;

namespace MvcShop.Models.Services
{
    public class UsersService : ServiceBase, IUsersService
    {
        #region 属性
        /// <summary>
        /// The class only reports this minimum through MinRequiredPasswordLength and never checks a
        /// password against it.
        /// </summary>
        private const Int32 _minPasswordLength = 6;
        public int MinRequiredPasswordLength
        {
            get { return _minPasswordLength; }
        }

        /// <summary>
        /// 通过联查得到用户角色显示模型。
        /// </summary>
        /// <returns></returns>
        public IEnumerable<UserToRoleModel> GetUserToRole()
        {
            // Inner joins drop any UserRoles row whose user or role has no matching record.
            var list = from userRole in dataContext.UserRoles
                       join user in dataContext.Users on userRole.UserId equals user.UserId
                       join role in dataContext.Roles on userRole.RoleId equals role.RoleId
                       select new UserToRoleModel
                       {
                           UserRoleId = userRole.UserRoleId,
                           UserId = userRole.UserId,
                           RoleId = userRole.RoleId,
                           UserName = user.UserName,
                           RolesName = role.RolesName
                       };
            // ToList runs the query now, so callers get a filled list and do not query the context
            // later.
            return list.ToList();
        }

        #endregion

        #region IUsersService 成员

        public bool ValidateUser(string userName, string password, out int userId)
        {
            // A user matches only when both the name and the stored password equal the arguments,
            // and the first match is taken.
            var user = dataContext.Users.Where(
                c => c.UserName == userName && c.Password == password).FirstOrDefault();
            Boolean result = user != null;
            if (result)
            {
                userId = user.UserId;
                user.LastLoginIP = CustomerIP.GetIP();
                user.LastLoginTime = DateTime.Now;
                // For example, a login at 10:00 stores 10:30, so GetUser treats the user as online
                // until 10:30.
                user.LastLogoutTime = DateTime.Now.AddMinutes(30d);
                user.LoginTimes = user.LoginTimes + 1;
                // One SaveChanges stores the login IP, the times and the incremented login count
                // together.
                dataContext.SaveChanges();
            }
            else
            {
                // The out parameter has to be set on every path, so 0 marks a failed login.
                userId = 0;
            }
            return result;
        }

        public void CreateUser(User user)
        {
            dataContext.Users.AddObject(user);
            dataContext.SaveChanges();
        }

        /// <summary>
        /// A user counts as online until the LastLogoutTime that ValidateUser sets, 30 minutes after the login.
        /// </summary>
        public int GetUser(string userName, out bool userIsOnline)
        {
            var user = dataContext.Users.FirstOrDefault(c => c.UserName == userName);
            // An unknown name gives offline and a returned id of 0.
            userIsOnline = user != null && user.LastLogoutTime > DateTime.Now;
            return user == null ? 0 : user.UserId;
        }

        public UserInfo GetUserInfoByName(string name)
        {
            var user = from c in dataContext.Users
                       where c.UserName == name
                       select c;
            // If no user has this name, FirstOrDefault gives 0, and the UserInfo lookup then
            // searches for UserId 0.
            int userId = user.Select(c => c.UserId).FirstOrDefault();
            UserInfo info = dataContext.UserInfos.FirstOrDefault(c => c.UserId == userId);
            if (info == null)
            {
                // The new UserInfo is never added to the context, so it is only an unsaved object
                // holding the looked-up UserId.
                info = new UserInfo {UserId = userId};
            }
            return info;
        }

        public bool ChangePassword(string userName, string oldPassword,string newPassword)
        {
            // The password is changed only when the old one matches, and otherwise nothing is
            // written and false is returned.
            var user = dataContext.Users.Where(
               c => c.UserName == userName && c.Password == oldPassword).FirstOrDefault();
            Boolean result = user != null;
            if (result)
            {
                user.Password = newPassword;
                dataContext.SaveChanges();
            }
            return result;
        }

        /// <summary>
        /// 根据userId得到角色
        /// </summary>
        public Boolean ValidateRole(Int32 userId, out Role role)
        {
            // A user with several roles still gets only the first row, and the query sets no order
            // to decide which one that is.
            var roles = from userRole in dataContext.UserRoles
                        join roles1 in dataContext.Roles on userRole.RoleId equals roles1.RoleId
                        where userRole.UserId == userId
                        select roles1;
            role = roles.FirstOrDefault();
            return role != null;
        }

        /// <summary>
        /// 根据操作所属roleId,controlerAction指定条件得到自定义ViewDataModle
        /// </summary>
        public IEnumerable<FControllerAction> GetCAR(ICriteria criteria, int page, int pageSize,
                                                     Order orderExpr, int roleId)
        {
            // Both the filter and the ordering are required before any query is built.
            if (criteria == null || orderExpr == null)
                throw new ArgumentNullException("criteria");

            //提交查询参数创建Query表达式树。
            var controllerActions = dataContext.CreateQuery<ControllerAction>("[ControllerActions]")
                .Where(criteria.Expression, criteria.Parameters.Select(
                        p => new ObjectParameter(p.Name, p.Value)).ToArray());

            var fControllerActions = from ca in orderExpr.OrderFrom(controllerActions)
                                     select new FControllerAction
                                     {
                                         ControllerActionId = ca.ControllerActionId,
                                         ControlerName = ca.ControlerName,
                                         Name = ca.Name,
                                         ActionDescription = ca.ActionDescription,
                                         IsAllowed = dataContext.ControllerActionRoles.Where
                                         (car => (car.RoleId == roleId && car.ControlerActionId == ca.ControllerActionId))
                                         .Select(car => car.IsAllowed).FirstOrDefault()
                                     };
            // Pages start at 1, so page 3 with pageSize 10 skips 20 rows and takes the next 10.
            return fControllerActions.Skip((page - 1) * pageSize).Take(pageSize).ToList();
        }
        #endregion
    }
}
