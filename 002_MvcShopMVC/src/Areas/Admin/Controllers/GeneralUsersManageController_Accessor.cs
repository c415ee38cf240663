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
    ///This类型已包含用于访问 GeneralUsersManageController 的所有成员的 PrivateType，并且旨在专门用于单元测试中。
    ///</summary>
    [ShadowingAttribute("MvcShop.MVC.Areas.Admin.Controllers.GeneralUsersManageController")]
    public class GeneralUsersManageController_Accessor : BaseShadow {
        /// <summary>
        /// One PrivateType per accessor class is shared by every instance and by the static
        /// members, so it is built only once, in the static constructor.
        /// </summary>
        protected static PrivateType m_privateType;
        /// <summary>
        /// This runs before the first use of the class. If the assembly or type named below cannot
        /// be loaded, every member of this accessor fails with a type initialization error.
        /// </summary>
        static GeneralUsersManageController_Accessor() {
            // The assembly is found by its full display name. The version and public key token in
            // the string must match the built web assembly, or the lookup fails at run time rather
            // than at compile time.
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Areas.Admin.Controllers.GeneralUsersManageController");
        }
        /// <summary>
        /// The PrivateObject passed in must wrap an instance of the shadowed controller, because
        /// every member below calls through it by name.
        /// </summary>
        public GeneralUsersManageController_Accessor(PrivateObject a) : 
                base(a) {
        }
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        /// <summary>
        /// This wraps an existing controller instance for the tests. Passing the shared PrivateType
        /// lets the PrivateObject skip looking up the type again for each wrapped instance.
        /// </summary>
        public static GeneralUsersManageController_Accessor AttachShadow(object a) {
            return new GeneralUsersManageController_Accessor(new PrivateObject(a, m_privateType));
        }
        [ShadowingAttribute("Index@1")]
        public ActionResult Index(Nullable<int> page) {
            Type[] a0 = new Type[1];
            object[] a1 = new object[1];
            // The parameter type is declared as Nullable<int>, not int, so reflection binds to the
            // overload that takes a nullable page. A null page is boxed as null and still matches.
            a0[0] = typeof(Nullable<int>);
            a1[0] = page;
            // A null result from the action passes the cast unchanged. Any exception the action
            // throws reaches the caller wrapped by reflection rather than as the original
            // exception.
            return ((ActionResult)(m_privateObject.Invoke("Index", a0, a1)));
        }
        [ShadowingAttribute("NIndex@0")]
        public ActionResult NIndex() {
            Type[] a0 = new Type[0];
            object[] a1 = new object[0];
            return ((ActionResult)(m_privateObject.Invoke("NIndex", a0, a1)));
        }
        [ShadowingAttribute("GetUserList@6")]
        public ActionResult GetUserList(int page, int rp, string sortname, string sortorder, string query, string qtype) {
            Type[] a0 = new Type[6];
            object[] a1 = new object[6];
            // Both integers are declared explicitly because null string arguments carry no type.
            // Without this array, reflection could not pick an overload when query or qtype is
            // null.
            a0[0] = typeof(int);
            a0[1] = typeof(int);
            a0[2] = typeof(string);
            a0[3] = typeof(string);
            a0[4] = typeof(string);
            a0[5] = typeof(string);
            a1[0] = page;
            a1[1] = rp;
            a1[2] = sortname;
            a1[3] = sortorder;
            a1[4] = query;
            a1[5] = qtype;
            return ((ActionResult)(m_privateObject.Invoke("GetUserList", a0, a1)));
        }
        [ShadowingAttribute("FindUser@2")]
        public ActionResult FindUser(string userName, string email) {
            Type[] a0 = new Type[2];
            object[] a1 = new object[2];
            a0[0] = typeof(string);
            a0[1] = typeof(string);
            a1[0] = userName;
            a1[1] = email;
            return ((ActionResult)(m_privateObject.Invoke("FindUser", a0, a1)));
        }
        [ShadowingAttribute("Details@1")]
        public ActionResult Details(int id) {
            Type[] a0 = new Type[1];
            object[] a1 = new object[1];
            a0[0] = typeof(int);
            a1[0] = id;
            return ((ActionResult)(m_privateObject.Invoke("Details", a0, a1)));
        }
        [ShadowingAttribute("Delete@1")]
        public ActionResult Delete(int id) {
            Type[] a0 = new Type[1];
            object[] a1 = new object[1];
            a0[0] = typeof(int);
            a1[0] = id;
            return ((ActionResult)(m_privateObject.Invoke("Delete", a0, a1)));
        }
        [ShadowingAttribute("Del@1")]
        public ActionResult Del(string userId) {
            Type[] a0 = new Type[1];
            object[] a1 = new object[1];
            a0[0] = typeof(string);
            a1[0] = userId;
            return ((ActionResult)(m_privateObject.Invoke("Del", a0, a1)));
        }
        [ShadowingAttribute("UsersData")]
        public UsersViewData UsersData {
            [ShadowingAttribute("get_UsersData@0")]
            get {
                Type[] a0 = new Type[0];
                object[] a1 = new object[0];
                // The property is read by invoking its compiler-named getter, so it runs whatever
                // logic the getter has instead of reading a field directly.
                return ((UsersViewData)(m_privateObject.Invoke("get_UsersData", a0, a1)));
            }
        }
        [ShadowingAttribute("_userRepository")]
        public IUserRepository<User> _userRepository {
            get {
                // This reads the private field directly, so no getter logic runs and the value is
                // returned exactly as stored.
                object value = m_privateObject.GetField("_userRepository");
                if (typeof(IUserRepository<User>).IsSubclassOf(typeof(BaseShadow))) {
                    MethodInfo a0 = typeof(IUserRepository<User>).GetMethod("AttachShadow");
                    object[] a1 = new object[1];
                    a1[0] = value;
                    value = a0.Invoke(null, a1);
                }
                return ((IUserRepository<User>)(value));
            }
            set {
                // Setting the field lets a test swap in a fake repository after the controller has
                // been constructed.
                m_privateObject.SetField("_userRepository", value);
            }
        }
        [ShadowingAttribute("_userInfoRepository")]
        public IUserInfoRepository<UserInfo> _userInfoRepository {
            get {
                object value = m_privateObject.GetField("_userInfoRepository");
                if (typeof(IUserInfoRepository<UserInfo>).IsSubclassOf(typeof(BaseShadow))) {
                    MethodInfo a0 = typeof(IUserInfoRepository<UserInfo>).GetMethod("AttachShadow");
                    object[] a1 = new object[1];
                    a1[0] = value;
                    value = a0.Invoke(null, a1);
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
                return ((UsersViewData)(m_privateObject.GetField("_usersData")));
            }
            set {
                m_privateObject.SetField("_usersData", value);
            }
        }
        [ShadowingAttribute("pageSize")]
        public static int pageSize {
            get {
                // The static field is read through the type, not an instance, so no controller is
                // needed. The unboxing cast to int throws if the field's type is anything other
                // than int.
                return ((int)(m_privateType.GetStaticField("pageSize")));
            }
        }
    }
}
