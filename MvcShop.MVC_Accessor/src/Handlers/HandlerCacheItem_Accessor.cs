/*
 * Gives unit tests reflective access to HandlerCacheItem. The ETag and Content properties are
 * reached through their getter and setter methods by name, and the private _etag field is read and
 * written directly. A test can therefore compare what ETag returns with what _etag holds.
 */
namespace MvcShop.MVC.Handlers {
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    ///此类型已包含用于访问 HandlerCacheItem 的所有成员的 PrivateType，并且旨在专门用于单元测试中。
    ///</summary>
    [ShadowingAttribute("MvcShop.MVC.Handlers.HandlerCacheItem")]
    public class HandlerCacheItem_Accessor : BaseShadow {
        protected static PrivateType m_privateType;
        static HandlerCacheItem_Accessor() {
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Handlers.HandlerCacheItem");
        }
        public HandlerCacheItem_Accessor(PrivateObject a) : 
                base(a) {
        }
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        public static HandlerCacheItem_Accessor AttachShadow(object a) {
            return new HandlerCacheItem_Accessor(new PrivateObject(a, m_privateType));
        }
        [ShadowingAttribute("ETag")]
        public string ETag {
            [ShadowingAttribute("get_ETag@0")]
            get {
                Type[] types = new Type[0];
                object[] args = new object[0];
                // ETag is read through get_ETag, so any logic in that getter runs. There is no
                // setter here; the stored value can only be changed through _etag.
                return ((string)(m_privateObject.Invoke("get_ETag", types, args)));
            }
        }
        [ShadowingAttribute("Content")]
        public string Content {
            [ShadowingAttribute("get_Content@0")]
            get {
                Type[] types = new Type[0];
                object[] args = new object[0];
                return ((string)(m_privateObject.Invoke("get_Content", types, args)));
            }
            [ShadowingAttribute("set_Content@1")]
            set {
                // The setter is forwarded as set_Content with one string parameter; the assigned
                // value is the only argument.
                Type[] types = new Type[1];
                object[] args = new object[1];
                types[0] = typeof(string);
                args[0] = value;
                m_privateObject.Invoke("set_Content", types, args);
            }
        }
        [ShadowingAttribute("_etag")]
        public string _etag {
            get {
                // Direct field access skips any logic in the ETag property, so values set here may
                // differ from what ETag returns if that getter derives its result.
                return ((string)(m_privateObject.GetField("_etag")));
            }
            set {
                m_privateObject.SetField("_etag", value);
            }
        }
    }
}
