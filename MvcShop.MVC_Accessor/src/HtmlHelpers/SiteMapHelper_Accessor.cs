/*
 * Lets tests call the four static SiteMap overloads and get their string result. Each takes an
 * HtmlHelper and, optionally, a root SiteMapNode, a CSS class string or both. No instance is
 * involved: every call goes through InvokeStatic on the resolved type, so AttachShadow and the
 * instance constructor are not needed for these calls.
 */
namespace MvcShop.MVC.HtmlHelpers {
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System.Web.Mvc;
    using System.Web;
    
    
    [ShadowingAttribute("MvcShop.MVC.HtmlHelpers.SiteMapHelper")]
    public class SiteMapHelper_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        
        static SiteMapHelper_Accessor() {
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.HtmlHelpers.SiteMapHelper");
        }
        
        public SiteMapHelper_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        public static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        public static SiteMapHelper_Accessor AttachShadow(object target) {
            return new SiteMapHelper_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(target, m_privateType));
        }
        
        [ShadowingAttribute("SiteMap@1")]
        public static string SiteMap(System.Web.Mvc.HtmlHelper helper) {
            System.Type[] parameterTypes = new System.Type[1];
            object[] args = new object[1];
            // Each overload records its exact parameter types, so the reflective lookup picks the
            // same overload the call site names, even when an argument is null.
            parameterTypes[0] = typeof(System.Web.Mvc.HtmlHelper);
            args[0] = helper;
            // The result is cast to string. A null return stays null, and any other non-string
            // type throws InvalidCastException.
            return ((string)(m_privateType.InvokeStatic("SiteMap", parameterTypes, args)));
        }
        
        [ShadowingAttribute("SiteMap@2")]
        public static string SiteMap(System.Web.Mvc.HtmlHelper helper, System.Web.SiteMapNode rootNode) {
            System.Type[] parameterTypes = new System.Type[2];
            object[] args = new object[2];
            parameterTypes[0] = typeof(System.Web.Mvc.HtmlHelper);
            parameterTypes[1] = typeof(System.Web.SiteMapNode);
            args[0] = helper;
            args[1] = rootNode;
            return ((string)(m_privateType.InvokeStatic("SiteMap", parameterTypes, args)));
        }
        
        /// <summary>
        /// Carries the same SiteMap@2 tag as the rootNode overload above. The two are told apart
        /// only by the second entry of parameterTypes: SiteMapNode there, string here.
        /// </summary>
        [ShadowingAttribute("SiteMap@2")]
        public static string SiteMap(System.Web.Mvc.HtmlHelper helper, string cssClass) {
            System.Type[] parameterTypes = new System.Type[2];
            object[] args = new object[2];
            parameterTypes[0] = typeof(System.Web.Mvc.HtmlHelper);
            parameterTypes[1] = typeof(string);
            args[0] = helper;
            args[1] = cssClass;
            return ((string)(m_privateType.InvokeStatic("SiteMap", parameterTypes, args)));
        }
        
        [ShadowingAttribute("SiteMap@3")]
        public static string SiteMap(System.Web.Mvc.HtmlHelper helper, System.Web.SiteMapNode rootNode, string cssClass) {
            System.Type[] parameterTypes = new System.Type[3];
            object[] args = new object[3];
            parameterTypes[0] = typeof(System.Web.Mvc.HtmlHelper);
            parameterTypes[1] = typeof(System.Web.SiteMapNode);
            parameterTypes[2] = typeof(string);
            args[0] = helper;
            args[1] = rootNode;
            args[2] = cssClass;
            return ((string)(m_privateType.InvokeStatic("SiteMap", parameterTypes, args)));
        }
    }
}
