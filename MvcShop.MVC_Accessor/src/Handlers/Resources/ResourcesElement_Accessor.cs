/*
 * Lets tests read and write the settings of a single ResourcesElement by calling its property
 * accessor methods through reflection. The static constructor caches one PrivateType for the
 * element type, and AttachShadow wraps a live element. Every property here forwards its get and
 * set to the target's get_ and set_ methods by name. Getters pass empty type arrays and setters
 * pass the single property type, so each call selects the exact accessor. Values are boxed on the
 * way in and unboxed on the way out, so the bool and float types here must match the target's
 * declared types exactly.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using MvcShop.MVC.Handlers.Resources;
using System;

namespace MvcShop.MVC.Handlers.Resources
{
    /// <summary>
    ///ResourcesElement 的本机垫片。
    ///</summary>
    [ShadowingAttribute("MvcShop.MVC.Handlers.Resources.ResourcesElement")]
    public class ResourcesElement_Accessor : BaseShadow
    {
        #region 本机构造函数
        /// <summary>
        ///初始化 ResourcesElement_Accessor 类的新实例。
        ///</summary>
        public ResourcesElement_Accessor(PrivateObject a) :
                base(a)
        {
        }
        #endregion
        #region 本机静态访问器
        /// <summary>
        ///获取本机类型的辅助类。
        ///</summary>
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        protected static PrivateType m_privateType;

        static ResourcesElement_Accessor()
        {
            // Resolved once, the first time this accessor class is used.
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Handlers.Resources.ResourcesElement");
        }

        /// <summary>
        /// 定义从其到目标类型的显式转换
        /// </summary>
        /// <param name="a">ResourcesElement 实例将被转换到的实例</param>
        public static ResourcesElement_Accessor AttachShadow(object a)
        {
            // The wrapped element is the one whose properties every getter and setter below reads
            // and changes.
            return new ResourcesElement_Accessor(new PrivateObject(a, m_privateType));
        }
        #endregion
        #region 方法访问器

        /// <summary>
        ///Name 的测试访问器
        ///</summary>
        [ShadowingAttribute("Name")]
        public string Name
        {
            [ShadowingAttribute("get_Name@0")]
            get
            {
                // A property getter is called as a method named get_ plus the property name, with
                // no parameters.
                Type[] types = new Type[] { };
                object[] args = new object[] { };
                // A null string comes back as null, because the string cast accepts it.
                return (string)m_privateObject.Invoke("get_Name", types, args);
            }
            [ShadowingAttribute("set_Name@1")]
            set
            {
                // The setter is matched by its single string parameter, so assigning null still
                // resolves.
                Type[] types = new Type[] { typeof(string) };
                object[] args = new object[] { value };
                m_privateObject.Invoke("set_Name", types, args);
            }
        }

        /// <summary>
        ///ContentType 的测试访问器
        ///</summary>
        [ShadowingAttribute("ContentType")]
        public string ContentType
        {
            [ShadowingAttribute("get_ContentType@0")]
            get
            {
                Type[] types = new Type[] { };
                object[] args = new object[] { };
                // This follows the same get_ pattern as Name, returning the content type string
                // unchanged.
                return (string)m_privateObject.Invoke("get_ContentType", types, args);
            }
            [ShadowingAttribute("set_ContentType@1")]
            set
            {
                Type[] types = new Type[] { typeof(string) };
                object[] args = new object[] { value };
                // The string is passed to set_ContentType as is; no validation happens in this
                // accessor.
                m_privateObject.Invoke("set_ContentType", types, args);
            }
        }

        /// <summary>
        ///Compress 的测试访问器
        ///</summary>
        [ShadowingAttribute("Compress")]
        public bool Compress
        {
            [ShadowingAttribute("get_Compress@0")]
            get
            {
                Type[] types = new Type[] { };
                object[] args = new object[] { };
                // Unboxing to bool needs the target getter to return a boxed bool; a null would
                // throw NullReferenceException and any other boxed type would throw
                // InvalidCastException.
                return (bool)m_privateObject.Invoke("get_Compress", types, args);
            }
            [ShadowingAttribute("set_Compress@1")]
            set
            {
                // value is boxed as bool and matched to set_Compress by typeof(bool).
                Type[] types = new Type[] { typeof(bool) };
                object[] args = new object[] { value };
                m_privateObject.Invoke("set_Compress", types, args);
            }
        }

        /// <summary>
        ///GenerateETag 的测试访问器
        ///</summary>
        [ShadowingAttribute("GenerateETag")]
        public bool GenerateETag
        {
            [ShadowingAttribute("get_GenerateETag@0")]
            get
            {
                Type[] types = new Type[] { };
                object[] args = new object[] { };
                // Like Compress, this is unboxed to bool and requires a boxed bool from the
                // target.
                return (bool)m_privateObject.Invoke("get_GenerateETag", types, args);
            }
            [ShadowingAttribute("set_GenerateETag@1")]
            set
            {
                // typeof(bool) selects set_GenerateETag, and the flag is passed boxed.
                Type[] types = new Type[] { typeof(bool) };
                object[] args = new object[] { value };
                m_privateObject.Invoke("set_GenerateETag", types, args);
            }
        }

        /// <summary>
        ///Version 的测试访问器
        ///</summary>
        [ShadowingAttribute("Version")]
        public string Version
        {
            [ShadowingAttribute("get_Version@0")]
            get
            {
                Type[] types = new Type[] { };
                object[] args = new object[] { };
                // Version is read as a string; a null comes back unchanged.
                return (string)m_privateObject.Invoke("get_Version", types, args);
            }
            [ShadowingAttribute("set_Version@1")]
            set
            {
                // The string is handed to set_Version without any parsing or checks.
                Type[] types = new Type[] { typeof(string) };
                object[] args = new object[] { value };
                m_privateObject.Invoke("set_Version", types, args);
            }
        }

        /// <summary>
        ///CacheDurationInDays 的测试访问器
        ///</summary>
        [ShadowingAttribute("CacheDurationInDays")]
        public float CacheDurationInDays
        {
            [ShadowingAttribute("get_CacheDurationInDays@0")]
            get
            {
                Type[] types = new Type[] { };
                object[] args = new object[] { };
                // The unbox succeeds only for a boxed float, such as 7f; a boxed double or int
                // would throw InvalidCastException even if its value would fit.
                return (float)m_privateObject.Invoke("get_CacheDurationInDays", types, args);
            }
            [ShadowingAttribute("set_CacheDurationInDays@1")]
            set
            {
                // typeof(float) selects set_CacheDurationInDays; a value such as 0.5f passes
                // through boxed, with no conversion.
                Type[] types = new Type[] { typeof(float) };
                object[] args = new object[] { value };
                m_privateObject.Invoke("set_CacheDurationInDays", types, args);
            }
        }

        /// <summary>
        ///Directory 的测试访问器
        ///</summary>
        [ShadowingAttribute("Directory")]
        public string Directory
        {
            [ShadowingAttribute("get_Directory@0")]
            get
            {
                Type[] types = new Type[] { };
                object[] args = new object[] { };
                // Directory is read as a plain string through get_Directory.
                return (string)m_privateObject.Invoke("get_Directory", types, args);
            }
            [ShadowingAttribute("set_Directory@1")]
            set
            {
                Type[] types = new Type[] { typeof(string) };
                object[] args = new object[] { value };
                // Setting Directory goes through set_Directory with a single string argument.
                m_privateObject.Invoke("set_Directory", types, args);
            }
        }

        /// <summary>
        ///Files 的测试访问器
        ///</summary>
        [ShadowingAttribute("Files")]
        public string Files
        {
            [ShadowingAttribute("get_Files@0")]
            get
            {
                Type[] types = new Type[] { };
                object[] args = new object[] { };
                // Files is typed as a single string, so a test reads the whole value at once.
                return (string)m_privateObject.Invoke("get_Files", types, args);
            }
            [ShadowingAttribute("set_Files@1")]
            set
            {
                Type[] types = new Type[] { typeof(string) };
                object[] args = new object[] { value };
                // The whole Files string is replaced by one call to set_Files.
                m_privateObject.Invoke("set_Files", types, args);
            }
        }
        #endregion
    }
}
