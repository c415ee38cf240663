/*
 * Exposes the CategoryDisplay enum to tests through reflection. Its backing value__ field is read
 * and written on a wrapped instance, and its Edit and View members are read as static fields of
 * the resolved type.
 */
namespace MvcShop.MVC.HtmlHelpers {
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    /// Shadow for the enum CategoryDisplay: its value__ field and its members Edit and View.
    /// </summary>
    [ShadowingAttribute("MvcShop.MVC.HtmlHelpers.CategoryDisplay")]
    public class CategoryDisplay_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        
        static CategoryDisplay_Accessor() {
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.HtmlHelpers.CategoryDisplay");
        }
        
        public CategoryDisplay_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        /// <summary>
        /// Builds a fresh instance of the referenced type with no constructor arguments and wraps
        /// it, for tests that need a value without having one in hand.
        /// </summary>
        public CategoryDisplay_Accessor() : 
                base(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(m_privateType.ReferencedType, ((object[])(null)))) {
        }
        
        public static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        public static CategoryDisplay_Accessor AttachShadow(object target) {
            return new CategoryDisplay_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(target, m_privateType));
        }
        
        [ShadowingAttribute("value__")]
        public int value__ {
            get {
                return ((int)(m_privateObject.GetField("value__")));
            }
            set {
                m_privateObject.SetField("value__", value);
            }
        }
        
        [ShadowingAttribute("Edit")]
        public static CategoryDisplay Edit {
            get {
                return ((CategoryDisplay)(m_privateType.GetStaticField("Edit")));
            }
        }
        
        [ShadowingAttribute("View")]
        public static CategoryDisplay View {
            get {
                return ((CategoryDisplay)(m_privateType.GetStaticField("View")));
            }
        }
    }
}
