/*
 * Implements the IBaseControllerService_Accessor contract on top of a PrivateObject. Each property
 * call is forwarded to the wrapped object by invoking its compiled accessor method, get_X or
 * set_X, by name. Every property is a string, so each setter passes a one-element string type
 * array and each getter casts the result back to string. The properties are virtual, so a subclass
 * can override single members. SiteUrl is the only property with a getter and no setter.
 */
namespace MvcShop.MVC.Services {
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    using System.CodeDom.Compiler;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Routing;
    
    
    public class IBaseControllerService_Impl : BaseShadow, IBaseControllerService_Accessor {

        protected static PrivateType m_privateType;

        static IBaseControllerService_Impl() {
            // The shadowed type named here is IBaseControllerService itself, so member lookups go
            // through that type and not through the runtime class of the wrapped object.
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Services.IBaseControllerService");
        }

        public IBaseControllerService_Impl(PrivateObject privateObject) : 
                base(privateObject) {
        }

        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }

        public static IBaseControllerService_Impl AttachShadow(object target) {
            // Wraps any object handed in. The accessor calls made through the wrapper only succeed
            // if that object provides the get_ and set_ methods invoked below.
            return new IBaseControllerService_Impl(new PrivateObject(target, IBaseControllerService_Impl.m_privateType));
        }

        [ShadowingAttribute("GoogleTrackingCode")]
        public virtual string GoogleTrackingCode {
            [ShadowingAttribute("get_GoogleTrackingCode@0")]
            get {
                Type[] tp = new Type[0];
                object[] ps = new object[0];
                // Calls the get_ accessor method instead of reading a field, so whatever the
                // wrapped object computes or stores is what comes back. A null result casts to a
                // null string.
                return ((string)(m_privateObject.Invoke("get_GoogleTrackingCode", tp, ps)));
            }
            [ShadowingAttribute("set_GoogleTrackingCode@1")]
            set {
                // typeof(string) is supplied explicitly, so a null value can still be matched to
                // the one-parameter set_ method.
                Type[] tp = new Type[1];
                object[] ps = new object[1];
                tp[0] = typeof(string);
                ps[0] = value;
                m_privateObject.Invoke("set_GoogleTrackingCode", tp, ps);
            }
        }

        [ShadowingAttribute("ShopName")]
        public virtual string ShopName {
            [ShadowingAttribute("get_ShopName@0")]
            get {
                Type[] tp = new Type[0];
                object[] ps = new object[0];
                return ((string)(m_privateObject.Invoke("get_ShopName", tp, ps)));
            }
            [ShadowingAttribute("set_ShopName@1")]
            set {
                // Routes through set_ShopName rather than a field, so any logic in the wrapped
                // setter runs.
                Type[] tp = new Type[1];
                object[] ps = new object[1];
                tp[0] = typeof(string);
                ps[0] = value;
                m_privateObject.Invoke("set_ShopName", tp, ps);
            }
        }

        [ShadowingAttribute("EmailAddress")]
        public virtual string EmailAddress {
            [ShadowingAttribute("get_EmailAddress@0")]
            get {
                Type[] tp = new Type[0];
                object[] ps = new object[0];
                return ((string)(m_privateObject.Invoke("get_EmailAddress", tp, ps)));
            }
            [ShadowingAttribute("set_EmailAddress@1")]
            set {
                Type[] tp = new Type[1];
                object[] ps = new object[1];
                tp[0] = typeof(string);
                ps[0] = value;
                m_privateObject.Invoke("set_EmailAddress", tp, ps);
            }
        }

        [ShadowingAttribute("SiteUrl")]
        public virtual string SiteUrl {
            [ShadowingAttribute("get_SiteUrl@0")]
            get {
                Type[] tp = new Type[0];
                object[] ps = new object[0];
                // There is no set_SiteUrl counterpart, so SiteUrl can be read but not assigned
                // through this accessor.
                return ((string)(m_privateObject.Invoke("get_SiteUrl", tp, ps)));
            }
        }

        [ShadowingAttribute("PageDescription")]
        public virtual string PageDescription {
            [ShadowingAttribute("get_PageDescription@0")]
            get {
                Type[] tp = new Type[0];
                object[] ps = new object[0];
                return ((string)(m_privateObject.Invoke("get_PageDescription", tp, ps)));
            }
            [ShadowingAttribute("set_PageDescription@1")]
            set {
                Type[] tp = new Type[1];
                object[] ps = new object[1];
                tp[0] = typeof(string);
                ps[0] = value;
                // Like the other setters, it discards Invoke's return value because the set_
                // method is void.
                m_privateObject.Invoke("set_PageDescription", tp, ps);
            }
        }

        [ShadowingAttribute("Copyright")]
        public virtual string Copyright {
            [ShadowingAttribute("get_Copyright@0")]
            get {
                Type[] tp = new Type[0];
                object[] ps = new object[0];
                return ((string)(m_privateObject.Invoke("get_Copyright", tp, ps)));
            }
            [ShadowingAttribute("set_Copyright@1")]
            set {
                Type[] tp = new Type[1];
                object[] ps = new object[1];
                tp[0] = typeof(string);
                ps[0] = value;
                // The value is boxed as-is into the parameter array, so the wrapped setter
                // receives exactly the string given, including an empty or null one.
                m_privateObject.Invoke("set_Copyright", tp, ps);
            }
        }

        [ShadowingAttribute("PhoneNumber")]
        public virtual string PhoneNumber {
            [ShadowingAttribute("get_PhoneNumber@0")]
            get {
                Type[] tp = new Type[0];
                object[] ps = new object[0];
                return ((string)(m_privateObject.Invoke("get_PhoneNumber", tp, ps)));
            }
            [ShadowingAttribute("set_PhoneNumber@1")]
            set {
                Type[] tp = new Type[1];
                object[] ps = new object[1];
                tp[0] = typeof(string);
                ps[0] = value;
                // The name passed to Invoke must match the target accessor exactly,
                // set_PhoneNumber here. A misspelt name fails only at call time, not at build
                // time.
                m_privateObject.Invoke("set_PhoneNumber", tp, ps);
            }
        }

        [ShadowingAttribute("RecordNumber")]
        public virtual string RecordNumber {
            [ShadowingAttribute("get_RecordNumber@0")]
            get {
                Type[] tp = new Type[0];
                object[] ps = new object[0];
                // The getter takes no arguments, so empty arrays select the parameterless
                // get_RecordNumber.
                return ((string)(m_privateObject.Invoke("get_RecordNumber", tp, ps)));
            }
            [ShadowingAttribute("set_RecordNumber@1")]
            set {
                Type[] tp = new Type[1];
                object[] ps = new object[1];
                tp[0] = typeof(string);
                ps[0] = value;
                m_privateObject.Invoke("set_RecordNumber", tp, ps);
            }
        }

        [ShadowingAttribute("IPCNumber")]
        public virtual string IPCNumber {
            [ShadowingAttribute("get_IPCNumber@0")]
            get {
                Type[] tp = new Type[0];
                object[] ps = new object[0];
                return ((string)(m_privateObject.Invoke("get_IPCNumber", tp, ps)));
            }
            [ShadowingAttribute("set_IPCNumber@1")]
            set {
                Type[] tp = new Type[1];
                object[] ps = new object[1];
                tp[0] = typeof(string);
                ps[0] = value;
                // Last of the read-write properties. It follows the same pattern of a one-element
                // string type array plus the boxed value.
                m_privateObject.Invoke("set_IPCNumber", tp, ps);
            }
        }
    }
}
