/*
 * Lets unit tests read and change the settings of ResourcesSettingsSection through reflection.
 * Instance properties such as Compress, GenerateETag, CacheDurationInDays and Version are
 * forwarded to their getter and setter methods by name. Resourcess is read only. SectionName and
 * the Default values are read as static fields from the resolved type, so they need no instance.
 * The static constructor resolves the type once, and AttachShadow must wrap an existing section
 * before any instance member is used.
 */
namespace MvcShop.MVC.Handlers.Resources {
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Web.Configuration;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    ///此类型已包含用于访问 ResourcesSettingsSection 的所有成员的 PrivateType，并且旨在专门用于单元测试中。
    ///</summary>
    [ShadowingAttribute("MvcShop.MVC.Handlers.Resources.ResourcesSettingsSection")]
    public class ResourcesSettingsSection_Accessor : BaseShadow {
        protected static PrivateType m_privateType;
        static ResourcesSettingsSection_Accessor() {
            // Resolved once before first use of this class; a failure to find the type surfaces as
            // a TypeInitializationException.
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Handlers.Resources.ResourcesSettingsSection");
        }
        public ResourcesSettingsSection_Accessor(PrivateObject a) : 
                base(a) {
        }
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        public static ResourcesSettingsSection_Accessor AttachShadow(object a) {
            return new ResourcesSettingsSection_Accessor(new PrivateObject(a, m_privateType));
        }
        [ShadowingAttribute("Compress")]
        public bool Compress {
            [ShadowingAttribute("get_Compress@0")]
            get {
                Type[] types = new Type[0];
                object[] args = new object[0];
                // The (bool) cast unboxes whatever get_Compress returns, so a non-bool result
                // would throw InvalidCastException.
                return ((bool)(m_privateObject.Invoke("get_Compress", types, args)));
            }
            [ShadowingAttribute("set_Compress@1")]
            set {
                // The bool type array selects the one-argument set_Compress; the new value is
                // passed as the only argument.
                Type[] types = new Type[1];
                object[] args = new object[1];
                types[0] = typeof(bool);
                args[0] = value;
                m_privateObject.Invoke("set_Compress", types, args);
            }
        }
        [ShadowingAttribute("GenerateETag")]
        public bool GenerateETag {
            [ShadowingAttribute("get_GenerateETag@0")]
            get {
                Type[] types = new Type[0];
                object[] args = new object[0];
                return ((bool)(m_privateObject.Invoke("get_GenerateETag", types, args)));
            }
            [ShadowingAttribute("set_GenerateETag@1")]
            set {
                Type[] types = new Type[1];
                object[] args = new object[1];
                types[0] = typeof(bool);
                args[0] = value;
                m_privateObject.Invoke("set_GenerateETag", types, args);
            }
        }
        [ShadowingAttribute("CacheDurationInDays")]
        public float CacheDurationInDays {
            [ShadowingAttribute("get_CacheDurationInDays@0")]
            get {
                Type[] types = new Type[0];
                object[] args = new object[0];
                // This is an unboxing cast to float, so the getter's return must be exactly float
                // and not double.
                return ((float)(m_privateObject.Invoke("get_CacheDurationInDays", types, args)));
            }
            [ShadowingAttribute("set_CacheDurationInDays@1")]
            set {
                Type[] types = new Type[1];
                object[] args = new object[1];
                // The type must stay typeof(float) to match set_CacheDurationInDays. A value such
                // as 7.5f is boxed as float and passed unchanged.
                types[0] = typeof(float);
                args[0] = value;
                m_privateObject.Invoke("set_CacheDurationInDays", types, args);
            }
        }
        [ShadowingAttribute("Version")]
        public string Version {
            [ShadowingAttribute("get_Version@0")]
            get {
                Type[] types = new Type[0];
                object[] args = new object[0];
                // Version is forwarded like the other properties but as a string, so a null result
                // passes through as null.
                return ((string)(m_privateObject.Invoke("get_Version", types, args)));
            }
            [ShadowingAttribute("set_Version@1")]
            set {
                Type[] types = new Type[1];
                object[] args = new object[1];
                types[0] = typeof(string);
                args[0] = value;
                m_privateObject.Invoke("set_Version", types, args);
            }
        }
        [ShadowingAttribute("Resourcess")]
        public ResourcesElementCollection Resourcess {
            [ShadowingAttribute("get_Resourcess@0")]
            get {
                Type[] types = new Type[0];
                object[] args = new object[0];
                // Only a getter is forwarded, so the collection can be read and modified through
                // the returned object but not replaced.
                return ((ResourcesElementCollection)(m_privateObject.Invoke("get_Resourcess", types, args)));
            }
        }
        [ShadowingAttribute("SectionName")]
        public static string SectionName {
            get {
                // Read from m_privateType, not from an instance, so it works even before any
                // section object is wrapped.
                return ((string)(m_privateType.GetStaticField("SectionName")));
            }
        }
        [ShadowingAttribute("DefaultGenerateETag")]
        public static bool DefaultGenerateETag {
            get {
                // The Default values are read the same static way. Each cast must match the
                // field's exact type: bool here, and float for DefaultCacheDurationInDays.
                return ((bool)(m_privateType.GetStaticField("DefaultGenerateETag")));
            }
        }
        [ShadowingAttribute("DefaultCompress")]
        public static bool DefaultCompress {
            get {
                return ((bool)(m_privateType.GetStaticField("DefaultCompress")));
            }
        }
        [ShadowingAttribute("DefaultCacheDurationInDays")]
        public static float DefaultCacheDurationInDays {
            get {
                // No setter is offered for any static field in this accessor, so the defaults can
                // only be inspected.
                return ((float)(m_privateType.GetStaticField("DefaultCacheDurationInDays")));
            }
        }
    }
}
