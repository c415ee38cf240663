/*
 * Exposes the non-public actions and the repository field of TestUserController to test code
 * through reflection. A PrivateType resolved once in the static constructor identifies the
 * controller. AttachShadow binds an existing controller instance so that the action methods and
 * the _userRepository property forward to it. The four action wrappers take no arguments and
 * differ only in name and in the result type they cast to.
 */
namespace MvcShop.MVC.Controllers {
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    [ShadowingAttribute("MvcShop.MVC.Controllers.TestUserController")]
    public class TestUserController_Accessor : BaseShadow {
        
        protected static PrivateType m_privateType;
        
        static TestUserController_Accessor() {
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Controllers.TestUserController");
        }
        
        public TestUserController_Accessor(PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        public static TestUserController_Accessor AttachShadow(object target) {
            return new TestUserController_Accessor(new PrivateObject(target, m_privateType));
        }
        
        [ShadowingAttribute("Index@0")]
        public System.Web.Mvc.ActionResult Index() {
            // An empty types array restricts the lookup to the parameterless overload of the named
            // method.
            Type[] types = new Type[0];
            object[] args = new object[0];
            return ((System.Web.Mvc.ActionResult)(m_privateObject.Invoke("Index", types, args)));
        }
        
        [ShadowingAttribute("CreateUser@0")]
        public System.Web.Mvc.ActionResult CreateUser() {
            Type[] types = new Type[0];
            object[] args = new object[0];
            return ((System.Web.Mvc.ActionResult)(m_privateObject.Invoke("CreateUser", types, args)));
        }
        
        [ShadowingAttribute("DelAllUser@0")]
        public System.Web.Mvc.ActionResult DelAllUser() {
            Type[] types = new Type[0];
            object[] args = new object[0];
            return ((System.Web.Mvc.ActionResult)(m_privateObject.Invoke("DelAllUser", types, args)));
        }
        
        [ShadowingAttribute("FindUser@0")]
        public System.Web.Mvc.ContentResult FindUser() {
            Type[] types = new Type[0];
            object[] args = new object[0];
            // Unlike the other actions, the result is cast to ContentResult, so any other result
            // type returned throws InvalidCastException.
            return ((System.Web.Mvc.ContentResult)(m_privateObject.Invoke("FindUser", types, args)));
        }
        
        [ShadowingAttribute("_userRepository")]
        public MvcShop.Models.Repositories.IUserRepository<MvcShop.Models.User> _userRepository {
            get {
                object obj = m_privateObject.GetField("_userRepository");
                Type expected = typeof(MvcShop.Models.Repositories.IUserRepository<MvcShop.Models.User>);
                // The wrapping step runs only when the declared field type derives from
                // BaseShadow, calling that type's static AttachShadow through reflection;
                // otherwise the field value is cast and returned unchanged.
                if (expected.IsSubclassOf(typeof(BaseShadow))) {
                    System.Reflection.MethodInfo method = expected.GetMethod("AttachShadow");
                    object[] parameters = new object[1];
                    parameters[0] = obj;
                    obj = method.Invoke(null, parameters);
                }
                return ((MvcShop.Models.Repositories.IUserRepository<MvcShop.Models.User>)(obj));
            }
            set {
                // Writes straight into the private field of the attached controller, which lets a
                // test substitute its own IUserRepository before calling an action.
                m_privateObject.SetField("_userRepository", value);
            }
        }
    }
}
