/*
 * Lets test code drive ShopCacheAttribute and CompressAttribute as if their non-public members
 * were public. Each accessor resolves its target type once in a static constructor and binds a
 * real attribute instance through AttachShadow. The hook methods then forward the MVC context
 * objects by reflection, and the invoked method's return value is discarded.
 */
namespace MvcShop.MVC.Filters {
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    [ShadowingAttribute("MvcShop.MVC.Filters.ShopCacheAttribute")]
    public class ShopCacheAttribute_Accessor : BaseShadow {
        
        protected static PrivateType m_privateType;
        
        static ShopCacheAttribute_Accessor() {
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Filters.ShopCacheAttribute");
        }
        
        public ShopCacheAttribute_Accessor(PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        public static ShopCacheAttribute_Accessor AttachShadow(object target) {
            return new ShopCacheAttribute_Accessor(new PrivateObject(target, m_privateType));
        }
        
        [ShadowingAttribute("OnActionExecuting@1")]
        public virtual void OnActionExecuting(System.Web.Mvc.ActionExecutingContext filterContext) {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(System.Web.Mvc.ActionExecutingContext);
            args[0] = filterContext;
            // Whatever the filter changes on filterContext is visible to the caller afterwards,
            // since the same context object is passed through rather than rebuilt.
            m_privateObject.Invoke("OnActionExecuting", types, args);
        }
        
        [ShadowingAttribute("Duration")]
        public int Duration {
            [ShadowingAttribute("get_Duration@0")]
            get {
                Type[] types = new Type[0];
                object[] args = new object[0];
                // The property is reached by invoking its getter method get_Duration by name, and
                // the boxed result is unboxed as int.
                return ((int)(m_privateObject.Invoke("get_Duration", types, args)));
            }
            [ShadowingAttribute("set_Duration@1")]
            set {
                Type[] types = new Type[1];
                object[] args = new object[1];
                types[0] = typeof(int);
                args[0] = value;
                // Setting goes through set_Duration, so any logic inside the real setter runs,
                // unlike a direct write to a backing field.
                m_privateObject.Invoke("set_Duration", types, args);
            }
        }
        
        [ShadowingAttribute("_cacheDuration")]
        public System.TimeSpan _cacheDuration {
            get {
                return ((System.TimeSpan)(m_privateObject.GetField("_cacheDuration")));
            }
            set {
                // Writes the TimeSpan field directly, bypassing any property logic, so a test can
                // place the attribute in a given cache state.
                m_privateObject.SetField("_cacheDuration", value);
            }
        }
    }
    
    [ShadowingAttribute("MvcShop.MVC.Filters.CompressAttribute")]
    public class CompressAttribute_Accessor : BaseShadow {
        
        protected static PrivateType m_privateType;
        
        static CompressAttribute_Accessor() {
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Filters.CompressAttribute");
        }
        
        public CompressAttribute_Accessor(PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        public static CompressAttribute_Accessor AttachShadow(object target) {
            return new CompressAttribute_Accessor(new PrivateObject(target, m_privateType));
        }
        
        [ShadowingAttribute("OnResultExecuted@1")]
        public virtual void OnResultExecuted(System.Web.Mvc.ResultExecutedContext filterContext) {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(System.Web.Mvc.ResultExecutedContext);
            args[0] = filterContext;
            // Only this one hook is exposed for CompressAttribute; the reflective call throws at
            // run time if no OnResultExecuted taking a single ResultExecutedContext is found.
            m_privateObject.Invoke("OnResultExecuted", types, args);
        }
    }
}
