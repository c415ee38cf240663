/*
 * Opens AntiForgeryFilter to unit tests. A test can drive its OnActionExecuting step and read or
 * preset its private _minutes, _ticks and aft fields around that call, such as setting _ticks
 * before invoking the filter and checking the fields afterwards. A PrivateType resolved once in
 * the static constructor and a PrivateObject from AttachShadow carry every call.
 */
namespace MvcShop.MVC.Filters {
    using MvcShop.Extensions.Encryption;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.Mvc;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    ///此类型已包含用于访问 AntiForgeryFilter 的所有成员的 PrivateType，并且旨在专门用于单元测试中。
    ///</summary>
    [ShadowingAttribute("MvcShop.MVC.Filters.AntiForgeryFilter")]
    public class AntiForgeryFilter_Accessor : BaseShadow {
        protected static PrivateType m_privateType;
        static AntiForgeryFilter_Accessor() {
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Filters.AntiForgeryFilter");
        }
        public AntiForgeryFilter_Accessor(PrivateObject a) : 
                base(a) {
        }
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        public static AntiForgeryFilter_Accessor AttachShadow(object a) {
            return new AntiForgeryFilter_Accessor(new PrivateObject(a, m_privateType));
        }
        [ShadowingAttribute("OnActionExecuting@1")]
        public virtual void OnActionExecuting(ActionExecutingContext filterContext) {
            // The ActionExecutingContext type is given explicitly, so a null filterContext still
            // resolves to this overload.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(ActionExecutingContext);
            args[0] = filterContext;
            // The invoked method's return value is discarded, since it returns nothing.
            m_privateObject.Invoke("OnActionExecuting", types, args);
        }
        [ShadowingAttribute("_minutes")]
        public int _minutes {
            get {
                // The (int) cast unboxes the field value; if the field's declared type changes,
                // this read throws InvalidCastException at run time.
                return ((int)(m_privateObject.GetField("_minutes")));
            }
            set {
                m_privateObject.SetField("_minutes", value);
            }
        }
        [ShadowingAttribute("_ticks")]
        public long _ticks {
            get {
                // The cast is unboxed as long, so the field must stay exactly long for this read
                // to work.
                return ((long)(m_privateObject.GetField("_ticks")));
            }
            set {
                m_privateObject.SetField("_ticks", value);
            }
        }
        [ShadowingAttribute("aft")]
        public AntiForgeryToken aft {
            get {
                // The token object is read and written by field name; a null field comes back as
                // null.
                return ((AntiForgeryToken)(m_privateObject.GetField("aft")));
            }
            set {
                m_privateObject.SetField("aft", value);
            }
        }
    }
}
