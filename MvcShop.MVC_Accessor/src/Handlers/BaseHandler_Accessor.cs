/*
 * Wraps the request handler base type so tests can call its handler members by reflection. Because
 * the accessor itself implements IHttpHandler, it can be passed wherever a handler is expected,
 * and each interface member forwards to the wrapped object.
 */
namespace MvcShop.MVC.Handlers
{
    using System;
    using System.Web;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using MvcShop.MVC;
    using MvcShop.MVC.Handlers;
    
    
    [ShadowingAttribute(@"MvcShop.MVC.Handlers.BaseHandler")]
    public class BaseHandler_Accessor : BaseShadow, System.Web.IHttpHandler {

        protected static PrivateType m_privateType;
        
        static BaseHandler_Accessor() {
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Handlers.BaseHandler");
        }
        
        public BaseHandler_Accessor(PrivateObject target) : 
                base(target) {
        }
        
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        public static BaseHandler_Accessor AttachShadow(object target) {
            return new BaseHandler_Accessor(new PrivateObject(target, m_privateType));
        }
        
        /// <summary>
        /// Calls the wrapped object's getter by method name and unboxes the result to bool.
        /// </summary>
        [ShadowingAttribute(@"IsReusable")]
        public bool IsReusable {
            [ShadowingAttribute(@"get_IsReusable@0")]
            get {
                Type[] parameterTypes = new Type[0];
                object[] args = new object[0];
                return ((bool)(m_privateObject.Invoke("get_IsReusable", parameterTypes, args)));
            }
        }
        
        /// <summary>
        /// Satisfies IHttpHandler; typeof(HttpContext) picks this overload over the HttpContextBase
        /// one below.
        /// </summary>
        [ShadowingAttribute(@"ProcessRequest@1")]
        public void ProcessRequest(System.Web.HttpContext context) {
            Type[] parameterTypes = new Type[1];
            object[] args = new object[1];
            parameterTypes[0] = typeof(System.Web.HttpContext);
            args[0] = context;
            // The invoke result is discarded because the target returns void.
            m_privateObject.Invoke("ProcessRequest", parameterTypes, args);
        }
        
        /// <summary>
        /// Shares the ProcessRequest@1 label with the HttpContext version; the HttpContextBase type
        /// entry selects this overload, and the method is virtual so derived accessors can override
        /// it.
        /// </summary>
        [ShadowingAttribute(@"ProcessRequest@1")]
        public virtual void ProcessRequest(System.Web.HttpContextBase context) {
            Type[] parameterTypes = new Type[1];
            object[] args = new object[1];
            parameterTypes[0] = typeof(HttpContextBase);
            args[0] = context;
            m_privateObject.Invoke("ProcessRequest", parameterTypes, args);
        }
    }
}
