/*
 * Wraps the link helper type for test access, but adds only the standard shadow plumbing and no
 * forwarded members, so tests reach its members through ShadowedType or the wrapped object.
 */
namespace MvcShop.MVC.HtmlHelpers
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using MvcShop.MVC;
    using MvcShop.MVC.HtmlHelpers;
    using System.Web.Mvc;    
    
    [ShadowingAttribute(@"MvcShop.MVC.HtmlHelpers.LinkExtensions")]
    public class LinkExtensions_Accessor : BaseShadow {

        protected static PrivateType m_privateType;
        
        static LinkExtensions_Accessor() {
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.HtmlHelpers.LinkExtensions");
        }
        
        public LinkExtensions_Accessor(PrivateObject target) : 
                base(target) {
        }
        
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Binds the given object to the LinkExtensions type, so member lookups resolve against
        /// that type.
        /// </summary>
        public static LinkExtensions_Accessor AttachShadow(object target) {
            return new LinkExtensions_Accessor(new PrivateObject(target, m_privateType));
        }
    }
}
