/*
 * Lets test code call the non-public OnAuthorization of RoleAuthorizeAttribute by reflection. A
 * static PrivateType names the target class, and each accessor wraps one target instance in a
 * PrivateObject that forwards the call.
 */
using System;
using System.Web;
using System.Web.Mvc;
using Castle.Windsor;
using MvcMembership;
using MvcShop.Core;
using MvcShop.Models;
using MvcShop.MVC.HtmlHelpers;
using System.Diagnostics.CodeAnalysis;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace MvcShop.MVC.Filters
{
    [Shadowing("MvcShop.MVC.Filters.RoleAuthorizeAttribute")]
    public class RoleAuthorizeAttribute_Accessor : BaseShadow
    {
        protected static PrivateType m_privateType;

        static RoleAuthorizeAttribute_Accessor()
        {
            // The assembly and type are given as strings, so a renamed or moved class is caught
            // only at run time, when this static constructor runs, not at build.
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Filters.RoleAuthorizeAttribute");
        }

        public RoleAuthorizeAttribute_Accessor(PrivateObject a) : base(a)
        {
        }

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        public static RoleAuthorizeAttribute_Accessor AttachShadow(object a)
        {
            return new RoleAuthorizeAttribute_Accessor(new PrivateObject(a, m_privateType));
        }

        [Shadowing("OnAuthorization@1")]
        public void OnAuthorization(AuthorizationContext filterContext)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(AuthorizationContext);
            args[0] = filterContext;
            // The single-entry types array selects the one-parameter OnAuthorization on the
            // instance passed to the constructor or AttachShadow.
            m_privateObject.Invoke("OnAuthorization", types, args);
        }
    }
}
