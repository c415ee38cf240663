/*
 * Lets tests reach the non-public members of the admin area's AdminController by reflection. A
 * static PrivateType resolves the target type once, and AttachShadow wraps a live controller in a
 * PrivateObject. Each action wrapper forwards to that object by method name. None of the actions
 * take arguments, so each call passes empty type and value arrays, while _msCache reads and writes
 * the controller's private field directly.
 */
namespace MvcShop.MVC.Areas.Admin.Controllers {
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using MvcShop.Core.Architecture.Cache;
    using System;
    using System.CodeDom.Compiler;
    using System.Reflection;
    using System.Web.Mvc;
    
    
    [ShadowingAttribute("MvcShop.MVC.Areas.Admin.Controllers.AdminController")]
    public class AdminController_Accessor : BaseShadow {

        /// <summary>
        /// Set once in the static constructor from an assembly-qualified name. If no assembly with
        /// exactly that name and version can be loaded, the first use of this class fails with a
        /// type-initialization error.
        /// </summary>
        protected static PrivateType m_privateType;

        static AdminController_Accessor() {
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Areas.Admin.Controllers.AdminController");
        }

        public AdminController_Accessor(PrivateObject privateObject) : 
                base(privateObject) {
        }

        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }

        /// <summary>
        /// The PrivateObject is built against the shadowed type, so members are looked up on
        /// AdminController and not on target's runtime type.
        /// </summary>
        public static AdminController_Accessor AttachShadow(object target) {
            return new AdminController_Accessor(new PrivateObject(target, AdminController_Accessor.m_privateType));
        }

        [ShadowingAttribute("Index@0")]
        public ActionResult Index() {
            // An empty type array selects the parameterless Index. A null result passes through
            // the cast, but any other non-ActionResult value makes the cast throw.
            Type[] tp = new Type[0];
            object[] ps = new object[0];
            return ((ActionResult)(m_privateObject.Invoke("Index", tp, ps)));
        }

        [ShadowingAttribute("Top@0")]
        public ActionResult Top() {
            Type[] tp = new Type[0];
            object[] ps = new object[0];
            return ((ActionResult)(m_privateObject.Invoke("Top", tp, ps)));
        }

        [ShadowingAttribute("Left@0")]
        public ActionResult Left() {
            Type[] tp = new Type[0];
            object[] ps = new object[0];
            return ((ActionResult)(m_privateObject.Invoke("Left", tp, ps)));
        }

        [ShadowingAttribute("Right@0")]
        public ActionResult Right() {
            Type[] tp = new Type[0];
            object[] ps = new object[0];
            return ((ActionResult)(m_privateObject.Invoke("Right", tp, ps)));
        }

        [ShadowingAttribute("Down@0")]
        public ActionResult Down() {
            Type[] tp = new Type[0];
            object[] ps = new object[0];
            return ((ActionResult)(m_privateObject.Invoke("Down", tp, ps)));
        }

        [ShadowingAttribute("ManageIndex@0")]
        public ActionResult ManageIndex() {
            Type[] tp = new Type[0];
            object[] ps = new object[0];
            return ((ActionResult)(m_privateObject.Invoke("ManageIndex", tp, ps)));
        }

        [ShadowingAttribute("ManageLeft@0")]
        public ActionResult ManageLeft() {
            Type[] tp = new Type[0];
            object[] ps = new object[0];
            return ((ActionResult)(m_privateObject.Invoke("ManageLeft", tp, ps)));
        }

        [ShadowingAttribute("_msCache")]
        public IMsCache _msCache {
            get {
                // Reads the private field by name without going through any property, so the
                // setter can replace the cache before an action is invoked.
                return ((IMsCache)(m_privateObject.GetField("_msCache")));
            }
            set {
                m_privateObject.SetField("_msCache", value);
            }
        }
    }
}
