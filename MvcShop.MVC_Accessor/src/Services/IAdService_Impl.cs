/*
 * Implements IAdService_Accessor by forwarding each call to a wrapped target through MSTest's
 * PrivateObject, with the target type resolved once by name in the static constructor. The methods
 * are virtual, so a subclass can override them to stand in for the target.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace MvcShop.MVC.Services
{
    public class IAdService_Impl : BaseShadow, IAdService_Accessor
    {
        protected static PrivateType m_privateType;

        static IAdService_Impl() {
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Services.IAdService");
        }

        public IAdService_Impl(PrivateObject target) : base(target) {
        }

        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }

        public static IAdService_Impl AttachShadow(object target) {
            return new IAdService_Impl(new PrivateObject(target, m_privateType));
        }

        [Shadowing("GetSingleAdHtmlContent@1")]
        public virtual string GetSingleAdHtmlContent(string siteUrl) {
            return (string)m_privateObject.Invoke("GetSingleAdHtmlContent",
                new Type[] { typeof(string) },
                new object[] { siteUrl });
        }

        [Shadowing("GetListAdHtmlContent@2")]
        public virtual string GetListAdHtmlContent(string siteUrl, Nullable<int> num) {
            // When num is null the boxed argument carries no type at all, so the explicit
            // Nullable<int> entry is what lets reflection match the two-parameter method.
            return (string)m_privateObject.Invoke("GetListAdHtmlContent",
                new Type[] { typeof(string), typeof(Nullable<int>) },
                new object[] { siteUrl, num });
        }
    }
}
