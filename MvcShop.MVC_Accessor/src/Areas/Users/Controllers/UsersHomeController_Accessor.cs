/*
 * Gives unit tests reflective access to the non-public members of the Users-area
 * UsersHomeController. It extends BaseController_Accessor but keeps its own static PrivateType, so
 * lookups made here resolve against UsersHomeController itself. AttachShadow binds a live
 * controller to that type. Actions and the FUMData getter are then invoked by name with explicit
 * type arrays, and the service, repository, view-data and user-name fields are read or replaced
 * directly. pageSize is read statically from the type.
 */
namespace MvcShop.MVC.Areas.Users.Controllers {
    using MvcShop.Models.Services;
    using MvcShop.MVC.Controllers;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Routing;
    using MvcShop.Models;
    using MvcShop.Models.Repositories;
    using MvcShop.Models.ViewDataModels;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    ///此类型已包含用于访问 UsersHomeController 的所有成员的 PrivateType，并且旨在专门用于单元测试中。
    ///</summary>
    [ShadowingAttribute("MvcShop.MVC.Areas.Users.Controllers.UsersHomeController")]
    public class UsersHomeController_Accessor : BaseController_Accessor {
        /// <summary>
        /// Declaring m_privateType again hides the base accessor's static field of the same name.
        /// Code in this class therefore sees the UsersHomeController type, while the base class
        /// keeps its own.
        /// </summary>
        protected static PrivateType m_privateType;
        static UsersHomeController_Accessor() {
            // Resolved once, before first use of this class; a failure to resolve the name
            // surfaces as a TypeInitializationException.
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Areas.Users.Controllers.UsersHomeController");
        }
        public UsersHomeController_Accessor(PrivateObject a) : 
                base(a) {
        }
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        public static UsersHomeController_Accessor AttachShadow(object a) {
            // Returns a UsersHomeController_Accessor rather than the base accessor type. The same
            // instance still inherits the base accessor's members through the PrivateObject passed
            // up the constructor chain.
            return new UsersHomeController_Accessor(new PrivateObject(a, m_privateType));
        }
        [ShadowingAttribute("Index@0")]
        public ActionResult Index() {
            Type[] types = new Type[0];
            object[] args = new object[0];
            return ((ActionResult)(m_privateObject.Invoke("Index", types, args)));
        }
        [ShadowingAttribute("MyFavorites@1")]
        public ActionResult MyFavorites(int page) {
            Type[] types = new Type[1];
            object[] args = new object[1];
            // The single int type selects the one-argument MyFavorites overload; args must match
            // it in order.
            types[0] = typeof(int);
            args[0] = page;
            return ((ActionResult)(m_privateObject.Invoke("MyFavorites", types, args)));
        }
        [ShadowingAttribute("AddFavorites@1")]
        public ActionResult AddFavorites(int id) {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(int);
            args[0] = id;
            // AddFavorites and DeleteFavorites both take one int id, and are told apart only by
            // the method name given to Invoke.
            return ((ActionResult)(m_privateObject.Invoke("AddFavorites", types, args)));
        }
        [ShadowingAttribute("DeleteFavorites@1")]
        public ActionResult DeleteFavorites(int id) {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(int);
            args[0] = id;
            return ((ActionResult)(m_privateObject.Invoke("DeleteFavorites", types, args)));
        }
        [ShadowingAttribute("PageMessage@1")]
        public ActionResult PageMessage(string message) {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(string);
            args[0] = message;
            return ((ActionResult)(m_privateObject.Invoke("PageMessage", types, args)));
        }
        [ShadowingAttribute("FUMData")]
        public FrontUserManageViewData FUMData {
            [ShadowingAttribute("get_FUMData@0")]
            get {
                Type[] types = new Type[0];
                object[] args = new object[0];
                // FUMData is read through its getter method, get_FUMData, rather than the backing
                // field _uMData, so any logic inside that getter runs.
                return ((FrontUserManageViewData)(m_privateObject.Invoke("get_FUMData", types, args)));
            }
        }
        [ShadowingAttribute("_faService")]
        public IFavoritesService _faService {
            get {
                return ((IFavoritesService)(m_privateObject.GetField("_faService")));
            }
            set {
                // Replacing this field lets a test substitute an IFavoritesService before calling
                // an action that uses it.
                m_privateObject.SetField("_faService", value);
            }
        }
        [ShadowingAttribute("_ordService")]
        public IOrdersService _ordService {
            get {
                return ((IOrdersService)(m_privateObject.GetField("_ordService")));
            }
            set {
                m_privateObject.SetField("_ordService", value);
            }
        }
        [ShadowingAttribute("_uARepository")]
        public IUserAmountRepository<UserAmount> _uARepository {
            get {
                object value = m_privateObject.GetField("_uARepository");
                // The stored object is passed through the declared type's static AttachShadow only
                // when that type derives from BaseShadow; otherwise it is returned as read.
                if (typeof(IUserAmountRepository<UserAmount>).IsSubclassOf(typeof(BaseShadow))) {
                    MethodInfo attachMethod = typeof(IUserAmountRepository<UserAmount>).GetMethod("AttachShadow");
                    object[] attachArgs = new object[1];
                    attachArgs[0] = value;
                    value = attachMethod.Invoke(null, attachArgs);
                }
                // This repository field has only a getter here, so a test can inspect it but
                // cannot replace it through the accessor.
                return ((IUserAmountRepository<UserAmount>)(value));
            }
        }
        [ShadowingAttribute("_favRepository")]
        public IFavoriteRepository<Favorite> _favRepository {
            get {
                object value = m_privateObject.GetField("_favRepository");
                if (typeof(IFavoriteRepository<Favorite>).IsSubclassOf(typeof(BaseShadow))) {
                    MethodInfo attachMethod = typeof(IFavoriteRepository<Favorite>).GetMethod("AttachShadow");
                    object[] attachArgs = new object[1];
                    attachArgs[0] = value;
                    value = attachMethod.Invoke(null, attachArgs);
                }
                return ((IFavoriteRepository<Favorite>)(value));
            }
            set {
                // Unlike _uARepository, this repository can be replaced, so a stub favourites
                // store can be injected.
                m_privateObject.SetField("_favRepository", value);
            }
        }
        [ShadowingAttribute("_uMData")]
        public FrontUserManageViewData _uMData {
            get {
                return ((FrontUserManageViewData)(m_privateObject.GetField("_uMData")));
            }
            set {
                m_privateObject.SetField("_uMData", value);
            }
        }
        [ShadowingAttribute("_userName")]
        public string _userName {
            get {
                // The (string) cast is a reference conversion, so a null field value comes back as
                // null.
                return ((string)(m_privateObject.GetField("_userName")));
            }
            set {
                m_privateObject.SetField("_userName", value);
            }
        }
        [ShadowingAttribute("pageSize")]
        public static int pageSize {
            get {
                // Read from the type, not an instance, and only readable; the (int) cast requires
                // the field to be exactly int.
                return ((int)(m_privateType.GetStaticField("pageSize")));
            }
        }
    }
}
