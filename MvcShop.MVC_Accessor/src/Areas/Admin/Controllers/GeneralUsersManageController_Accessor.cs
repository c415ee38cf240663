/*
 * Lets unit tests reach the non-public members of the Admin-area GeneralUsersManageController
 * through reflection. The static constructor resolves the controller's type once into
 * m_privateType. AttachShadow wraps a live controller in a PrivateObject bound to that type, and
 * each instance member forwards through the inherited m_privateObject. Actions are invoked by name
 * with an explicit parameter-type array, private fields are read and written by name, and the
 * static pageSize is read from the type with no instance. A test must therefore build the
 * accessor, through AttachShadow or the constructor, before calling any instance member.
 */
namespace MvcShop.MVC.Areas.Admin.Controllers {
    using MvcShop.Models;
    using MvcShop.Models.Repositories;
    using MvcShop.Models.ViewDataModels;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Web.Mvc;
    using System.Web.Routing;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    ///此类型已包含用于访问 GeneralUsersManageController 的所有成员的 PrivateType，并且旨在专门用于单元测试中。
    ///</summary>
    [ShadowingAttribute("MvcShop.MVC.Areas.Admin.Controllers.GeneralUsersManageController")]
    public class GeneralUsersManageController_Accessor : BaseShadow {
        protected static PrivateType m_privateType;
        static GeneralUsersManageController_Accessor() {
            // Resolves the controller by assembly display name and full type name. Because this
            // runs in a static constructor, failing to find either surfaces as a
            // TypeInitializationException the first time the accessor class is used, not at the
            // call that triggered it.
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Areas.Admin.Controllers.GeneralUsersManageController");
        }
        /// <summary>
        /// Hands the ready-made PrivateObject to BaseShadow, which keeps it as m_privateObject for
        /// every forwarded call below.
        /// </summary>
        public GeneralUsersManageController_Accessor(PrivateObject a) : 
                base(a) {
        }
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        public static GeneralUsersManageController_Accessor AttachShadow(object a) {
            // Pairs the given instance with m_privateType, so member lookups use the controller's
            // declared type.
            return new GeneralUsersManageController_Accessor(new PrivateObject(a, m_privateType));
        }
        [ShadowingAttribute("Index@1")]
        public ActionResult Index(Nullable<int> page) {
            // Invoke picks the overload from this type array rather than from the runtime
            // arguments. A null page therefore still resolves to Index(int?), which could not be
            // inferred from a null argument alone.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(Nullable<int>);
            args[0] = page;
            // The object result is cast to ActionResult; a null return passes through as null.
            return ((ActionResult)(m_privateObject.Invoke("Index", types, args)));
        }
        [ShadowingAttribute("NIndex@0")]
        public ActionResult NIndex() {
            Type[] types = new Type[0];
            object[] args = new object[0];
            return ((ActionResult)(m_privateObject.Invoke("NIndex", types, args)));
        }
        [ShadowingAttribute("GetUserList@6")]
        public ActionResult GetUserList(int page, int rp, string sortname, string sortorder, string query, string qtype) {
            // The six types, int, int and then four strings, must line up slot by slot with args.
            // For example, page=1 and rp=10 go into slots 0 and 1, and sortname, sortorder, query
            // and qtype fill slots 2 to 5.
            Type[] types = new Type[6];
            object[] args = new object[6];
            types[0] = typeof(int);
            types[1] = typeof(int);
            types[2] = typeof(string);
            types[3] = typeof(string);
            types[4] = typeof(string);
            types[5] = typeof(string);
            args[0] = page;
            args[1] = rp;
            args[2] = sortname;
            args[3] = sortorder;
            args[4] = query;
            args[5] = qtype;
            return ((ActionResult)(m_privateObject.Invoke("GetUserList", types, args)));
        }
        [ShadowingAttribute("FindUser@2")]
        public ActionResult FindUser(string userName, string email) {
            Type[] types = new Type[2];
            object[] args = new object[2];
            types[0] = typeof(string);
            types[1] = typeof(string);
            args[0] = userName;
            args[1] = email;
            return ((ActionResult)(m_privateObject.Invoke("FindUser", types, args)));
        }
        [ShadowingAttribute("Details@1")]
        public ActionResult Details(int id) {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(int);
            args[0] = id;
            return ((ActionResult)(m_privateObject.Invoke("Details", types, args)));
        }
        [ShadowingAttribute("Delete@1")]
        public ActionResult Delete(int id) {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(int);
            args[0] = id;
            return ((ActionResult)(m_privateObject.Invoke("Delete", types, args)));
        }
        [ShadowingAttribute("Del@1")]
        public ActionResult Del(string userId) {
            // Del takes its id as a string while Delete takes an int, so the two type arrays
            // differ and each call reaches its own method.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(string);
            args[0] = userId;
            return ((ActionResult)(m_privateObject.Invoke("Del", types, args)));
        }
        [ShadowingAttribute("UsersData")]
        public UsersViewData UsersData {
            [ShadowingAttribute("get_UsersData@0")]
            get {
                // The property is reached through its getter method, get_UsersData, which is
                // invoked by name with no arguments like any other method.
                Type[] types = new Type[0];
                object[] args = new object[0];
                return ((UsersViewData)(m_privateObject.Invoke("get_UsersData", types, args)));
            }
        }
        [ShadowingAttribute("_userRepository")]
        public IUserRepository<User> _userRepository {
            get {
                object value = m_privateObject.GetField("_userRepository");
                // The stored object is passed through the declared type's static AttachShadow only
                // when that type derives from BaseShadow; otherwise it is returned as read.
                if (typeof(IUserRepository<User>).IsSubclassOf(typeof(BaseShadow))) {
                    MethodInfo attachMethod = typeof(IUserRepository<User>).GetMethod("AttachShadow");
                    object[] attachArgs = new object[1];
                    attachArgs[0] = value;
                    value = attachMethod.Invoke(null, attachArgs);
                }
                return ((IUserRepository<User>)(value));
            }
            set {
                // Writes straight into the controller's private field, so a test can put a stub
                // repository in place before calling an action.
                m_privateObject.SetField("_userRepository", value);
            }
        }
        [ShadowingAttribute("_userInfoRepository")]
        public IUserInfoRepository<UserInfo> _userInfoRepository {
            get {
                object value = m_privateObject.GetField("_userInfoRepository");
                if (typeof(IUserInfoRepository<UserInfo>).IsSubclassOf(typeof(BaseShadow))) {
                    MethodInfo attachMethod = typeof(IUserInfoRepository<UserInfo>).GetMethod("AttachShadow");
                    object[] attachArgs = new object[1];
                    attachArgs[0] = value;
                    value = attachMethod.Invoke(null, attachArgs);
                }
                return ((IUserInfoRepository<UserInfo>)(value));
            }
            set {
                m_privateObject.SetField("_userInfoRepository", value);
            }
        }
        [ShadowingAttribute("_usersData")]
        public UsersViewData _usersData {
            get {
                // Read and written by field name with no wrapping step, so a test can preset or
                // inspect the view data the controller holds.
                return ((UsersViewData)(m_privateObject.GetField("_usersData")));
            }
            set {
                m_privateObject.SetField("_usersData", value);
            }
        }
        [ShadowingAttribute("pageSize")]
        public static int pageSize {
            get {
                // pageSize is static, so it is read from m_privateType without an instance. The
                // (int) cast unboxes the value, which requires the field to be exactly int, and
                // this accessor offers no setter.
                return ((int)(m_privateType.GetStaticField("pageSize")));
            }
        }
    }
}
