/*
 * Lets tests call the admin controller's parameterless Index action through reflection and get its
 * ActionResult back. The static constructor resolves the shadowed type once by assembly and type
 * name. AttachShadow wraps an existing controller instance, and Index forwards to that instance
 * through the wrapped PrivateObject.
 */
namespace MvcShop.MVC.Areas.Admin.Controllers {
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    [ShadowingAttribute("MvcShop.MVC.Areas.Admin.Controllers.AdminTestController")]
    public class AdminTestController_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        
        static AdminTestController_Accessor() {
            // Runs once, before the first use of this class, so ShadowedType, AttachShadow and
            // Index all see a resolved type. If the assembly identity in this string does not
            // match the loaded assembly, that first use fails.
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Areas.Admin.Controllers.AdminTestController");
        }
        
        public AdminTestController_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        public static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        public static AdminTestController_Accessor AttachShadow(object target) {
            return new AdminTestController_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(target, m_privateType));
        }
        
        [ShadowingAttribute("Index@0")]
        public System.Web.Mvc.ActionResult Index() {
            System.Type[] parameterTypes = new System.Type[0];
            object[] args = new object[0];
            return ((System.Web.Mvc.ActionResult)(m_privateObject.Invoke("Index", parameterTypes, args)));
        }
    }
}
