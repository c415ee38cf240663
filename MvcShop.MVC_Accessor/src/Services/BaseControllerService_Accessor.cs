/*
 * Exposes BaseControllerService to tests in two layers. Its properties are reached by invoking
 * their get_ and set_ accessor methods by name, so any logic inside them runs. Four fields are
 * read and written directly with GetField and SetField, so that logic is skipped. A test can seed
 * a field and then read the matching property, or set a property and inspect the field, to check
 * how the two relate. The class also implements IBaseControllerService_Accessor, so it can stand
 * where that interface is expected, and instances come from AttachShadow or the PrivateObject
 * constructor.
 */
namespace MvcShop.MVC.Services {
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    [ShadowingAttribute("MvcShop.MVC.Services.BaseControllerService")]
    public class BaseControllerService_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow, IBaseControllerService_Accessor {
        
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        
        static BaseControllerService_Accessor() {
            // Resolves the service type once, from the assembly identity in this string. If that
            // identity does not match the built assembly, the first use of this accessor fails.
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Services.BaseControllerService");
        }
        
        public BaseControllerService_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        public static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Wraps an existing service so the members below act on it; every instance member depends
        /// on the PrivateObject built here.
        /// </summary>
        public static BaseControllerService_Accessor AttachShadow(object target) {
            return new BaseControllerService_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(target, m_privateType));
        }
        
        [ShadowingAttribute("EmailAddress")]
        public string EmailAddress {
            [ShadowingAttribute("get_EmailAddress@0")]
            get {
                System.Type[] parameterTypes = new System.Type[0];
                object[] args = new object[0];
                return ((string)(m_privateObject.Invoke("get_EmailAddress", parameterTypes, args)));
            }
            [ShadowingAttribute("set_EmailAddress@1")]
            set {
                System.Type[] parameterTypes = new System.Type[1];
                object[] args = new object[1];
                // Declaring string as the parameter type lets a null value still resolve to the
                // setter; every setter below follows the same pattern.
                parameterTypes[0] = typeof(string);
                args[0] = value;
                m_privateObject.Invoke("set_EmailAddress", parameterTypes, args);
            }
        }
        
        [ShadowingAttribute("ShopName")]
        public string ShopName {
            // ShopName and shopName differ only in case. The first calls the property's accessors
            // and the second reads the field directly, so a test must pick the one it means.
            [ShadowingAttribute("get_ShopName@0")]
            get {
                System.Type[] parameterTypes = new System.Type[0];
                object[] args = new object[0];
                return ((string)(m_privateObject.Invoke("get_ShopName", parameterTypes, args)));
            }
            [ShadowingAttribute("set_ShopName@1")]
            set {
                System.Type[] parameterTypes = new System.Type[1];
                object[] args = new object[1];
                parameterTypes[0] = typeof(string);
                args[0] = value;
                m_privateObject.Invoke("set_ShopName", parameterTypes, args);
            }
        }
        
        [ShadowingAttribute("SiteUrl")]
        public virtual string SiteUrl {
            [ShadowingAttribute("get_SiteUrl@0")]
            get {
                System.Type[] parameterTypes = new System.Type[0];
                object[] args = new object[0];
                return ((string)(m_privateObject.Invoke("get_SiteUrl", parameterTypes, args)));
            }
        }
        
        [ShadowingAttribute("CurrentHttpContext")]
        public virtual System.Web.HttpContext CurrentHttpContext {
            [ShadowingAttribute("get_CurrentHttpContext@0")]
            get {
                System.Type[] parameterTypes = new System.Type[0];
                object[] args = new object[0];
                // Cast directly to HttpContext; a null result passes through unchanged, and any
                // other type throws InvalidCastException.
                return ((System.Web.HttpContext)(m_privateObject.Invoke("get_CurrentHttpContext", parameterTypes, args)));
            }
        }
        
        [ShadowingAttribute("Copyright")]
        public virtual string Copyright {
            [ShadowingAttribute("get_Copyright@0")]
            get {
                System.Type[] parameterTypes = new System.Type[0];
                object[] args = new object[0];
                return ((string)(m_privateObject.Invoke("get_Copyright", parameterTypes, args)));
            }
            // Forwards to set_Copyright; because the property is virtual, an override in a
            // subclass of this accessor would replace this forwarding.
            [ShadowingAttribute("set_Copyright@1")]
            set {
                System.Type[] parameterTypes = new System.Type[1];
                object[] args = new object[1];
                parameterTypes[0] = typeof(string);
                args[0] = value;
                m_privateObject.Invoke("set_Copyright", parameterTypes, args);
            }
        }
        
        /// <summary>
        /// PhoneNumber, GoogleTrackingCode, PageDescription, RecordNumber and IPCNumber each pair a
        /// getter and a setter that forward to the matching accessor methods by name. A misspelled
        /// name fails only when the call runs, not at build time.
        /// </summary>
        [ShadowingAttribute("PhoneNumber")]
        public string PhoneNumber {
            [ShadowingAttribute("get_PhoneNumber@0")]
            get {
                System.Type[] parameterTypes = new System.Type[0];
                object[] args = new object[0];
                return ((string)(m_privateObject.Invoke("get_PhoneNumber", parameterTypes, args)));
            }
            [ShadowingAttribute("set_PhoneNumber@1")]
            set {
                System.Type[] parameterTypes = new System.Type[1];
                object[] args = new object[1];
                parameterTypes[0] = typeof(string);
                args[0] = value;
                m_privateObject.Invoke("set_PhoneNumber", parameterTypes, args);
            }
        }
        
        [ShadowingAttribute("GoogleTrackingCode")]
        public string GoogleTrackingCode {
            [ShadowingAttribute("get_GoogleTrackingCode@0")]
            get {
                System.Type[] parameterTypes = new System.Type[0];
                object[] args = new object[0];
                return ((string)(m_privateObject.Invoke("get_GoogleTrackingCode", parameterTypes, args)));
            }
            [ShadowingAttribute("set_GoogleTrackingCode@1")]
            set {
                System.Type[] parameterTypes = new System.Type[1];
                object[] args = new object[1];
                parameterTypes[0] = typeof(string);
                args[0] = value;
                m_privateObject.Invoke("set_GoogleTrackingCode", parameterTypes, args);
            }
        }
        
        [ShadowingAttribute("PageDescription")]
        public string PageDescription {
            [ShadowingAttribute("get_PageDescription@0")]
            get {
                System.Type[] parameterTypes = new System.Type[0];
                object[] args = new object[0];
                return ((string)(m_privateObject.Invoke("get_PageDescription", parameterTypes, args)));
            }
            [ShadowingAttribute("set_PageDescription@1")]
            set {
                System.Type[] parameterTypes = new System.Type[1];
                object[] args = new object[1];
                parameterTypes[0] = typeof(string);
                args[0] = value;
                m_privateObject.Invoke("set_PageDescription", parameterTypes, args);
            }
        }
        
        [ShadowingAttribute("RecordNumber")]
        public string RecordNumber {
            [ShadowingAttribute("get_RecordNumber@0")]
            get {
                System.Type[] parameterTypes = new System.Type[0];
                object[] args = new object[0];
                return ((string)(m_privateObject.Invoke("get_RecordNumber", parameterTypes, args)));
            }
            [ShadowingAttribute("set_RecordNumber@1")]
            set {
                System.Type[] parameterTypes = new System.Type[1];
                object[] args = new object[1];
                parameterTypes[0] = typeof(string);
                args[0] = value;
                m_privateObject.Invoke("set_RecordNumber", parameterTypes, args);
            }
        }
        
        [ShadowingAttribute("IPCNumber")]
        public string IPCNumber {
            [ShadowingAttribute("get_IPCNumber@0")]
            get {
                System.Type[] parameterTypes = new System.Type[0];
                object[] args = new object[0];
                return ((string)(m_privateObject.Invoke("get_IPCNumber", parameterTypes, args)));
            }
            [ShadowingAttribute("set_IPCNumber@1")]
            set {
                System.Type[] parameterTypes = new System.Type[1];
                object[] args = new object[1];
                parameterTypes[0] = typeof(string);
                args[0] = value;
                m_privateObject.Invoke("set_IPCNumber", parameterTypes, args);
            }
        }
        
        /// <summary>
        /// From here on the members touch fields, not properties. Reads and writes skip any
        /// property logic, so a test can set up state without going through the property setters.
        /// </summary>
        [ShadowingAttribute("shopName")]
        public string shopName {
            get {
                // Casts the raw field to string; a field holding null returns null.
                return ((string)(m_privateObject.GetField("shopName")));
            }
            set {
                m_privateObject.SetField("shopName", value);
            }
        }
        
        [ShadowingAttribute("emailAddress")]
        public string emailAddress {
            get {
                return ((string)(m_privateObject.GetField("emailAddress")));
            }
            set {
                m_privateObject.SetField("emailAddress", value);
            }
        }
        
        [ShadowingAttribute("copyright")]
        public string copyright {
            get {
                return ((string)(m_privateObject.GetField("copyright")));
            }
            set {
                m_privateObject.SetField("copyright", value);
            }
        }
        
        [ShadowingAttribute("phoneNumber")]
        public string phoneNumber {
            get {
                return ((string)(m_privateObject.GetField("phoneNumber")));
            }
            set {
                m_privateObject.SetField("phoneNumber", value);
            }
        }
    }
}
