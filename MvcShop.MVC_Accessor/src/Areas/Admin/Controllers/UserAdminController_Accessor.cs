/*
 * Lets tests drive the admin pages for users, roles and controller actions, and read or replace
 * the controller's private repositories, service and view data. A static PrivateType describes the
 * controller, and each accessor instance wraps one controller object in a PrivateObject. Every
 * action forwards its arguments by method name together with an explicit list of parameter types,
 * which is how reflection picks among overloads that share a name and an argument count. Field
 * getters read the live private fields, with repository values passed through
 * AttachShadowIfNeeded, and setters write back into the same instance, so swapping a repository
 * before invoking an action changes what that action uses.
 */
namespace MvcShop.MVC.Areas.Admin.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using MvcShop.Models;
    using MvcShop.Models.Repositories;
    using MvcShop.Models.Services;
    using MvcShop.Models.ViewDataModels;
    using ActionResult = System.Web.Mvc.ActionResult;

    [Shadowing("MvcShop.MVC.Areas.Admin.Controllers.UserAdminController")]
    public class UserAdminController_Accessor : BaseShadow
    {
        protected static PrivateType m_privateType;

        static UserAdminController_Accessor()
        {
            // The lookup is by assembly-qualified name; if the type cannot be loaded, every later
            // use of this class fails with a TypeInitializationException.
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Areas.Admin.Controllers.UserAdminController");
        }

        public UserAdminController_Accessor(PrivateObject target) : base(target)
        {
        }

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        public static UserAdminController_Accessor AttachShadow(object target)
        {
            // AttachShadowIfNeeded finds this factory by the name "AttachShadow" and calls it with
            // exactly one object argument, so its name and signature have to stay as they are.
            return new UserAdminController_Accessor(new PrivateObject(target, m_privateType));
        }

        /// <summary>
        /// Wraps a raw value in its accessor class only when the declared type derives from
        /// BaseShadow; in every other case, null included, the value is returned unchanged.
        /// </summary>
        private static object AttachShadowIfNeeded(object value, Type type)
        {
            if (type.IsSubclassOf(typeof(BaseShadow)))
            {
                MethodInfo attach = type.GetMethod("AttachShadow");
                // The instance argument is null because AttachShadow is static; the accessor it
                // returns replaces the raw value.
                value = attach.Invoke(null, new object[] { value });
            }
            return value;
        }

        [Shadowing("Index@0")]
        public ActionResult Index()
        {
            // Empty arrays mean the target is matched as the overload that takes no parameters.
            return (ActionResult)m_privateObject.Invoke("Index", new Type[0], new object[0]);
        }

        [Shadowing("FindUser@2")]
        public ActionResult FindUser(string userName, string email)
        {
            return (ActionResult)m_privateObject.Invoke("FindUser",
                new Type[] { typeof(string), typeof(string) },
                new object[] { userName, email });
        }

        [Shadowing("AddRole@0")]
        public ActionResult AddRole()
        {
            return (ActionResult)m_privateObject.Invoke("AddRole", new Type[0], new object[0]);
        }

        [Shadowing("AddRole@1")]
        public ActionResult AddRole(Role role)
        {
            // The Role entry in the type array separates this call from the parameterless AddRole.
            return (ActionResult)m_privateObject.Invoke("AddRole",
                new Type[] { typeof(Role) },
                new object[] { role });
        }

        [Shadowing("EditRole@1")]
        public ActionResult EditRole(int id)
        {
            // Both EditRole wrappers carry the same tag "EditRole@1", so only the type array (int
            // here, Role below) decides which controller overload runs.
            return (ActionResult)m_privateObject.Invoke("EditRole",
                new Type[] { typeof(int) },
                new object[] { id });
        }

        [Shadowing("EditRole@1")]
        public ActionResult EditRole(Role role)
        {
            return (ActionResult)m_privateObject.Invoke("EditRole",
                new Type[] { typeof(Role) },
                new object[] { role });
        }

        [Shadowing("DeleteRole@1")]
        public ActionResult DeleteRole(int id)
        {
            return (ActionResult)m_privateObject.Invoke("DeleteRole",
                new Type[] { typeof(int) },
                new object[] { id });
        }

        [Shadowing("ListControllerAction@0")]
        public ActionResult ListControllerAction()
        {
            return (ActionResult)m_privateObject.Invoke("ListControllerAction", new Type[0], new object[0]);
        }

        [Shadowing("NListControllerAction@0")]
        public ActionResult NListControllerAction()
        {
            return (ActionResult)m_privateObject.Invoke("NListControllerAction", new Type[0], new object[0]);
        }

        [Shadowing("GetControllerAction@6")]
        public ActionResult GetControllerAction(int page, int rp, string sortname, string sortorder, string query, string qtype)
        {
            // Arguments must follow the target's parameter order; page and rp are boxed into the
            // object array, and the six types must match exactly or no method is found.
            return (ActionResult)m_privateObject.Invoke("GetControllerAction",
                new Type[] { typeof(int), typeof(int), typeof(string), typeof(string), typeof(string), typeof(string) },
                new object[] { page, rp, sortname, sortorder, query, qtype });
        }

        [Shadowing("AddControllerAction@0")]
        public ActionResult AddControllerAction()
        {
            return (ActionResult)m_privateObject.Invoke("AddControllerAction", new Type[0], new object[0]);
        }

        [Shadowing("AddControllerAction@1")]
        public ActionResult AddControllerAction(ControllerAction controllerAction)
        {
            return (ActionResult)m_privateObject.Invoke("AddControllerAction",
                new Type[] { typeof(ControllerAction) },
                new object[] { controllerAction });
        }

        [Shadowing("EditControllerAction@1")]
        public ActionResult EditControllerAction(int id)
        {
            return (ActionResult)m_privateObject.Invoke("EditControllerAction",
                new Type[] { typeof(int) },
                new object[] { id });
        }

        [Shadowing("EditControllerAction@1")]
        public ActionResult EditControllerAction(ControllerAction controllerAction)
        {
            return (ActionResult)m_privateObject.Invoke("EditControllerAction",
                new Type[] { typeof(ControllerAction) },
                new object[] { controllerAction });
        }

        [Shadowing("DeleteControllerAction@1")]
        public ActionResult DeleteControllerAction(int id)
        {
            return (ActionResult)m_privateObject.Invoke("DeleteControllerAction",
                new Type[] { typeof(int) },
                new object[] { id });
        }

        [Shadowing("DelControllerAction@1")]
        public ActionResult DelControllerAction(string controllerActionId)
        {
            return (ActionResult)m_privateObject.Invoke("DelControllerAction",
                new Type[] { typeof(string) },
                new object[] { controllerActionId });
        }

        [Shadowing("AddControllerActionRole@5")]
        public ActionResult AddControllerActionRole(int id, string ControllerSelecter, int page, string order, string oType)
        {
            // This overload and the two-argument one below share a name; the count and types in
            // the arrays tell them apart.
            return (ActionResult)m_privateObject.Invoke("AddControllerActionRole",
                new Type[] { typeof(int), typeof(string), typeof(int), typeof(string), typeof(string) },
                new object[] { id, ControllerSelecter, page, order, oType });
        }

        [Shadowing("AddControllerActionRole@2")]
        public ActionResult AddControllerActionRole(int[] ControllerActionId, int roleId)
        {
            // The int array travels as one element of the object array rather than being spread
            // over parameters; even a null array resolves, because the type array names int[].
            return (ActionResult)m_privateObject.Invoke("AddControllerActionRole",
                new Type[] { typeof(int[]), typeof(int) },
                new object[] { ControllerActionId, roleId });
        }

        [Shadowing("EditControllerActionRole@5")]
        public ActionResult EditControllerActionRole(int id, string ControllerSelecter, int page, string order, string oType)
        {
            return (ActionResult)m_privateObject.Invoke("EditControllerActionRole",
                new Type[] { typeof(int), typeof(string), typeof(int), typeof(string), typeof(string) },
                new object[] { id, ControllerSelecter, page, order, oType });
        }

        [Shadowing("EditControllerActionRole@3")]
        public ActionResult EditControllerActionRole(int[] ControllerActionId, int roleId, string caId)
        {
            // The three types int[], int and string pick this overload over the five-parameter
            // EditControllerActionRole above.
            return (ActionResult)m_privateObject.Invoke("EditControllerActionRole",
                new Type[] { typeof(int[]), typeof(int), typeof(string) },
                new object[] { ControllerActionId, roleId, caId });
        }

        [Shadowing("AddUserRole@1")]
        public ActionResult AddUserRole(Role role)
        {
            return (ActionResult)m_privateObject.Invoke("AddUserRole",
                new Type[] { typeof(Role) },
                new object[] { role });
        }

        [Shadowing("AddUserRole@1")]
        public ActionResult AddUserRole(UserToRoleModel userToRoleModel)
        {
            // Shares the tag "AddUserRole@1" with the Role overload above; the UserToRoleModel
            // type is what selects this one.
            return (ActionResult)m_privateObject.Invoke("AddUserRole",
                new Type[] { typeof(UserToRoleModel) },
                new object[] { userToRoleModel });
        }

        [Shadowing("EditUserRole@1")]
        public ActionResult EditUserRole(int id)
        {
            return (ActionResult)m_privateObject.Invoke("EditUserRole",
                new Type[] { typeof(int) },
                new object[] { id });
        }

        [Shadowing("EditUserRole@1")]
        public ActionResult EditUserRole(UserRole userRole)
        {
            // The UserRole type selects this overload rather than the int id version, though both
            // carry the same tag.
            return (ActionResult)m_privateObject.Invoke("EditUserRole",
                new Type[] { typeof(UserRole) },
                new object[] { userRole });
        }

        [Shadowing("DeleteUserRole@1")]
        public ActionResult DeleteUserRole(int id)
        {
            return (ActionResult)m_privateObject.Invoke("DeleteUserRole",
                new Type[] { typeof(int) },
                new object[] { id });
        }

        [Shadowing("UserInfoDetails@1")]
        public ActionResult UserInfoDetails(int id)
        {
            return (ActionResult)m_privateObject.Invoke("UserInfoDetails",
                new Type[] { typeof(int) },
                new object[] { id });
        }

        [Shadowing("GetListCA@0")]
        public IEnumerable<ControllerAction> GetListCA()
        {
            // Unlike the actions, this returns the helper's sequence of ControllerAction directly,
            // cast from the object that reflection returns.
            return (IEnumerable<ControllerAction>)m_privateObject.Invoke("GetListCA", new Type[0], new object[0]);
        }

        [Shadowing("GetUserForJson@1")]
        public ActionResult GetUserForJson(string userName)
        {
            return (ActionResult)m_privateObject.Invoke("GetUserForJson",
                new Type[] { typeof(string) },
                new object[] { userName });
        }

        [Shadowing("EditUsersData")]
        public UsersViewData EditUsersData
        {
            [Shadowing("get_EditUsersData@0")]
            get
            {
                // A property is reached by calling its getter method get_EditUsersData, so
                // whatever that getter does runs again on every read; no setter is offered.
                return (UsersViewData)m_privateObject.Invoke("get_EditUsersData", new Type[0], new object[0]);
            }
        }

        [Shadowing("pageSize")]
        public static int pageSize
        {
            get
            {
                // A static field is read through the PrivateType, so no controller instance is
                // needed; the boxed value is unboxed, which only succeeds when the field holds an
                // int.
                return (int)m_privateType.GetStaticField("pageSize");
            }
        }

        [Shadowing("_userRepository")]
        public IUserRepository<User> _userRepository
        {
            get
            {
                // Worked case: the type passed is the interface IUserRepository of User, which
                // IsSubclassOf does not report as deriving from the class BaseShadow, so the field
                // value comes back exactly as stored and is cast.
                return ((MvcShop.Models.Repositories.IUserRepository<MvcShop.Models.User>)(AttachShadowIfNeeded(m_privateObject.GetField("_userRepository"), typeof(IUserRepository<User>))));
            }

            set
            {
                // Writes straight into the wrapped controller, so a test can plant a repository
                // before calling an action.
                m_privateObject.SetField("_userRepository", value);
            }
        }

        [Shadowing("_userInfoRepository")]
        public IUserInfoRepository<UserInfo> _userInfoRepository
        {
            get
            {
                return ((MvcShop.Models.Repositories.IUserInfoRepository<MvcShop.Models.UserInfo>)(AttachShadowIfNeeded(m_privateObject.GetField("_userInfoRepository"), typeof(IUserInfoRepository<UserInfo>))));
            }

            set
            {
                m_privateObject.SetField("_userInfoRepository", value);
            }
        }

        [Shadowing("_roleRepository")]
        public IRoleRepository<Role> _roleRepository
        {
            get
            {
                return ((MvcShop.Models.Repositories.IRoleRepository<MvcShop.Models.Role>)(AttachShadowIfNeeded(m_privateObject.GetField("_roleRepository"), typeof(IRoleRepository<Role>))));
            }

            set
            {
                m_privateObject.SetField("_roleRepository", value);
            }
        }

        [Shadowing("_userRoleRepository")]
        public IUserRoleRepository<UserRole> _userRoleRepository
        {
            get
            {
                return ((MvcShop.Models.Repositories.IUserRoleRepository<MvcShop.Models.UserRole>)(AttachShadowIfNeeded(m_privateObject.GetField("_userRoleRepository"), typeof(IUserRoleRepository<UserRole>))));
            }

            set
            {
                m_privateObject.SetField("_userRoleRepository", value);
            }
        }

        [Shadowing("_controllerActionRepository")]
        public IControllerActionRepository<ControllerAction> _controllerActionRepository
        {
            get
            {
                return ((MvcShop.Models.Repositories.IControllerActionRepository<MvcShop.Models.ControllerAction>)(AttachShadowIfNeeded(m_privateObject.GetField("_controllerActionRepository"), typeof(IControllerActionRepository<ControllerAction>))));
            }

            set
            {
                m_privateObject.SetField("_controllerActionRepository", value);
            }
        }

        [Shadowing("_controllerActionRoleRepository")]
        public IControllerActionRoleRepository<ControllerActionRole> _controllerActionRoleRepository
        {
            get
            {
                return ((MvcShop.Models.Repositories.IControllerActionRoleRepository<MvcShop.Models.ControllerActionRole>)(AttachShadowIfNeeded(m_privateObject.GetField("_controllerActionRoleRepository"), typeof(IControllerActionRoleRepository<ControllerActionRole>))));
            }

            set
            {
                m_privateObject.SetField("_controllerActionRoleRepository", value);
            }
        }

        [Shadowing("_usersService")]
        public IUsersService _usersService
        {
            get
            {
                // This getter skips AttachShadowIfNeeded and returns the stored service as is.
                return ((IUsersService)(m_privateObject.GetField("_usersService")));
            }

            set
            {
                m_privateObject.SetField("_usersService", value);
            }
        }

        [Shadowing("_usersData")]
        public UsersViewData _usersData
        {
            get
            {
                return ((MvcShop.Models.ViewDataModels.UsersViewData)(m_privateObject.GetField("_usersData")));
            }

            set
            {
                // Replaces the view data object the controller holds, affecting whichever later
                // actions read it.
                m_privateObject.SetField("_usersData", value);
            }
        }
    }
}
