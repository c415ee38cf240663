/*
 * Lets test code reach the resources handler's non-public members through reflection. A static
 * PrivateType, bound by assembly and type name, serves static calls, while the PrivateObject
 * passed to the base accessor wraps one handler instance for instance calls. Each wrapper fills
 * matching parameter-type and argument arrays and invokes the member by name, so those arrays must
 * track the handler's real signatures.
 */
namespace MvcShop.MVC.Handlers.Resources
{
    using System;
    using System.Web;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using MvcShop.Core.Architecture.Configuration;
    using MvcShop.MVC;
    using MvcShop.MVC.Handlers;
    using MvcShop.MVC.Handlers.Resources;
    
    
    /// <summary>
    /// Derives from the base handler accessor, but keeps a separate static PrivateType for the
    /// resources handler.
    /// </summary>
    [ShadowingAttribute(@"MvcShop.MVC.Handlers.Resources.ResourcesHandler")]
    public class ResourcesHandler_Accessor : MvcShop.MVC.Handlers.BaseHandler_Accessor {

        /// <summary>
        /// Assigned once by the static constructor before any member here runs; the parameterless
        /// constructor and the static wrappers depend on it.
        /// </summary>
        protected static PrivateType m_privateType;
        
        static ResourcesHandler_Accessor() {
            // If the assembly display name or full type name stops matching the handler, type
            // initialization fails and every use of this accessor throws.
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Handlers.Resources.ResourcesHandler");
        }
        
        public ResourcesHandler_Accessor(PrivateObject target) : 
                base(target) {
        }
        
        /// <summary>
        /// The empty argument array selects the handler's parameterless constructor, giving each
        /// test a fresh instance.
        /// </summary>
        public ResourcesHandler_Accessor() : 
                base(new PrivateObject(m_privateType.ReferencedType, new object[0])) {
        }
        
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Wraps an already existing handler, for example one returned from another accessor call.
        /// </summary>
        public static ResourcesHandler_Accessor AttachShadow(object target) {
            return new ResourcesHandler_Accessor(new PrivateObject(target, m_privateType));
        }
        
        [ShadowingAttribute(@"ProcessRequest@1")]
        public override void ProcessRequest(System.Web.HttpContextBase context) {
            // Passing the declared parameter type picks the one-argument overload even when
            // context is null, where the argument alone would give no type.
            Type[] parameterTypes = new Type[1];
            object[] args = new object[1];
            parameterTypes[0] = typeof(System.Web.HttpContextBase);
            args[0] = context;
            m_privateObject.Invoke("ProcessRequest", parameterTypes, args);
        }
        
        [ShadowingAttribute(@"GetSetting@2")]
        public static ResourcesElement GetSetting(IConfigurationManager configuration, string resourcesName) {
            Type[] parameterTypes = new Type[2];
            object[] args = new object[2];
            parameterTypes[0] = typeof(IConfigurationManager);
            parameterTypes[1] = typeof(string);
            args[0] = configuration;
            args[1] = resourcesName;
            // GetSetting is static, so the call goes through the PrivateType with no instance; the
            // cast throws if the result is not a ResourcesElement.
            return ((ResourcesElement)(m_privateType.InvokeStatic("GetSetting", parameterTypes, args)));
        }
        
        [ShadowingAttribute(@"GetResources@2")]
        public MvcShop.MVC.Handlers.HandlerCacheItem_Accessor GetResources(System.Web.HttpContextBase context, ResourcesElement setting) {
            Type[] parameterTypes = new Type[2];
            object[] args = new object[2];
            parameterTypes[0] = typeof(HttpContextBase);
            parameterTypes[1] = typeof(ResourcesElement);
            args[0] = context;
            args[1] = setting;
            object result = m_privateObject.Invoke("GetResources", parameterTypes, args);
            // A null result stays null instead of being wrapped, so callers must check for null.
            return (result == null) ? null : MvcShop.MVC.Handlers.HandlerCacheItem_Accessor.AttachShadow(result);
        }
        
        [ShadowingAttribute(@"configuration")]
        public IConfigurationManager configuration {
            [ShadowingAttribute(@"get_configuration@0")]
            get {
                Type[] parameterTypes = new Type[0];
                object[] args = new object[0];
                // Property accessors are invoked by their method names, get_configuration here and
                // set_configuration below.
                return ((IConfigurationManager)(m_privateObject.Invoke("get_configuration", parameterTypes, args)));
            }
            [ShadowingAttribute(@"set_configuration@1")]
            set {
                Type[] parameterTypes = new Type[1];
                object[] args = new object[1];
                parameterTypes[0] = typeof(IConfigurationManager);
                args[0] = value;
                m_privateObject.Invoke("set_configuration", parameterTypes, args);
            }
        }
    }
}
