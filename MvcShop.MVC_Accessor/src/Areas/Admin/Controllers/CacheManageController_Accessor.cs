/*
 * Gives tests access to the non-public members of the admin cache-management controller by
 * wrapping one controller instance in a PrivateObject and forwarding every call to it by name
 * through reflection. A static PrivateType is resolved once, from the assembly and type name,
 * before any wrapper exists. AttachShadow or the constructor then binds a single controller
 * object, and the actions and the cache field below all read from or act on that same instance.
 */
namespace MvcShop.MVC.Areas.Admin.Controllers
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using MvcShop.Core.Architecture.Cache;
    using ActionResult = System.Web.Mvc.ActionResult;

    [Shadowing("MvcShop.MVC.Areas.Admin.Controllers.CacheManageController")]
    public class CacheManageController_Accessor : BaseShadow
    {
        protected static PrivateType m_privateType;

        static CacheManageController_Accessor()
        {
            // The controller is found only by its assembly-qualified name, so renaming the
            // controller or its assembly breaks every member here; an exception thrown at this
            // point reaches callers as a TypeInitializationException on first use of the class.
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Areas.Admin.Controllers.CacheManageController");
        }

        public CacheManageController_Accessor(PrivateObject target) : base(target)
        {
        }

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        public static CacheManageController_Accessor AttachShadow(object target)
        {
            return new CacheManageController_Accessor(new PrivateObject(target, m_privateType));
        }

        [Shadowing("ManageCache@0")]
        public ActionResult ManageCache()
        {
            // Empty type and argument arrays select the parameterless overload; the result is
            // cast, so a null result stays null.
            return (ActionResult)m_privateObject.Invoke("ManageCache", new Type[0], new object[0]);
        }

        [Shadowing("SetCache@1")]
        public ActionResult SetCache(string name)
        {
            return (ActionResult)m_privateObject.Invoke("SetCache",
                new Type[] { typeof(string) },
                new object[] { name });
        }

        [Shadowing("DelCache@1")]
        public ActionResult DelCache(string name)
        {
            return (ActionResult)m_privateObject.Invoke("DelCache",
                new Type[] { typeof(string) },
                new object[] { name });
        }

        [Shadowing("ClearCache@0")]
        public ActionResult ClearCache()
        {
            return (ActionResult)m_privateObject.Invoke("ClearCache", new Type[0], new object[0]);
        }

        [Shadowing("_msCache")]
        public IMsCache _msCache
        {
            get
            {
                // Reads the private field directly, skipping any controller logic; the setter lets
                // a test put in a substitute cache before calling SetCache, DelCache or
                // ClearCache.
                return ((MvcShop.Core.Architecture.Cache.IMsCache)(m_privateObject.GetField("_msCache")));
            }

            set
            {
                m_privateObject.SetField("_msCache", value);
            }
        }
    }
}
