/*
 * Wraps objects as BaseController for reflective tests, binding by assembly and type name in a
 * static constructor. It exposes the PrivateType and an AttachShadow factory and declares no
 * shadowed members of its own.
 */
namespace MvcShop.MVC.Controllers
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    /// Base of the accessors of the controllers that derive from BaseController.
    /// </summary>
    [ShadowingAttribute(@"MvcShop.MVC.Controllers.BaseController")]
    public class BaseController_Accessor : BaseShadow {

        /// <summary>
        /// Shared by all instances and set once before first use.
        /// </summary>
        protected static PrivateType m_privateType;
        
        static BaseController_Accessor() {
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Controllers.BaseController");
        }
        
        public BaseController_Accessor(PrivateObject target) : 
                base(target) {
        }
        
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        public static BaseController_Accessor AttachShadow(object target) {
            return new BaseController_Accessor(new PrivateObject(target, m_privateType));
        }
    }
}
