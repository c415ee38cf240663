/*
 * Lets tests call the indexer, Add and CreateNewElement of ResourcesElementCollection through
 * reflection. A static PrivateType for that type is built once. AttachShadow binds a live
 * collection to it, and each member call forwards through the inherited PrivateObject by member
 * name and parameter types.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using MvcShop.MVC.Handlers.Resources;
using System;
using System.Configuration;

namespace MvcShop.MVC.Handlers.Resources
{
    /// <summary>
    ///ResourcesElementCollection 的本机垫片。
    ///</summary>
    [ShadowingAttribute("MvcShop.MVC.Handlers.Resources.ResourcesElementCollection")]
    public class ResourcesElementCollection_Accessor : BaseShadow
    {
        #region 本机构造函数
        /// <summary>
        ///初始化 ResourcesElementCollection_Accessor 类的新实例。
        ///</summary>
        public ResourcesElementCollection_Accessor(PrivateObject a) :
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

        static ResourcesElementCollection_Accessor()
        {
            // Loaded by assembly and full type name the first time this accessor class is used.
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Handlers.Resources.ResourcesElementCollection");
        }

        /// <summary>
        /// 定义从其到目标类型的显式转换
        /// </summary>
        /// <param name="a">ResourcesElementCollection 实例将被转换到的实例</param>
        public static ResourcesElementCollection_Accessor AttachShadow(object a)
        {
            // A collection must be attached here before the indexer, Add or CreateNewElement can
            // be called, because they all act on that instance.
            return new ResourcesElementCollection_Accessor(new PrivateObject(a, m_privateType));
        }
        #endregion
        #region 方法访问器

        /// <summary>
        ///Item 的测试访问器
        ///</summary>
        [ShadowingAttribute("Item")]
        public ResourcesElement this[string name]
        {
            [ShadowingAttribute("get_Item@1")]
            get
            {
                // Only a getter is exposed. The key's type is fixed as string, so a null name
                // still matches the get_Item overload.
                Type[] types = new Type[] { typeof(string) };
                object[] args = new object[] { name };
                // The indexer is invoked through its compiled getter name, get_Item.
                return (ResourcesElement)m_privateObject.Invoke("get_Item", types, args);
            }

        }

        /// <summary>
        ///Add 的测试访问器
        ///</summary>
        [ShadowingAttribute("Add@1")]
        public void Add(ResourcesElement element)
        {
            // Fixing the parameter type as ResourcesElement lets a null element still match this
            // Add overload.
            Type[] types = new Type[] { typeof(ResourcesElement) };
            object[] args = new object[] { element };
            m_privateObject.Invoke("Add", types, args);
        }

        /// <summary>
        ///CreateNewElement 的测试访问器
        ///</summary>
        [ShadowingAttribute("CreateNewElement@0")]
        public global::System.Configuration.ConfigurationElement CreateNewElement()
        {
            Type[] types = new Type[] { };
            object[] args = new object[] { };
            // The result is typed as the general ConfigurationElement, so a test must cast it to a
            // more specific type to read resource settings.
            return (ConfigurationElement)m_privateObject.Invoke("CreateNewElement", types, args);
        }
        #endregion
    }
}
