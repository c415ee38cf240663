namespace MvcShop.MVC.Areas.Admin
{
    using System;
    using System.Web;
    using System.Web.Mvc;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using MvcShop.Core;
    using MvcShop.Models;
    using MvcShop.Models.Repositories;
    using MvcShop.Models.Services;
    using MvcShop.Models.ViewDataModels;
    using MvcShop.MVC.Areas.Admin.Controllers;
    using MvcShop.MVC.Services;
    using System.Web.Routing;
    using System.Web.SessionState;
    
    
    /// <summary>
    ///AdminAreaRegistration 的承载类
    ///</summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadow.ShadowClassGenerator" +
        "", "10.0.0.0")]
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("MvcShop.MVC.Areas.Admin.AdminAreaRegistration")]
    public class AdminAreaRegistration_Accessor : BaseShadow {
        
        protected static PrivateType m_privateType;
        
        /// <summary>
        ///静态构造函数初始化为承载类的类型实例
        ///</summary>
        static AdminAreaRegistration_Accessor() {
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Areas.Admin.AdminAreaRegistration");
        }
        
        /// <summary>
        ///初始化为承载类的新实例
        ///</summary>
        public AdminAreaRegistration_Accessor(PrivateObject obj) : 
                base(obj) {
        }
        
        /// <summary>
        ///承载类的类型
        ///</summary>
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        /// <summary>
        ///承载对象的访问器
        ///</summary>
        public static AdminAreaRegistration_Accessor AttachShadow(object instance) {
            return new AdminAreaRegistration_Accessor(new PrivateObject(instance, m_privateType));
        }
        
        /// <summary>
        ///承载“AreaName”的Accessors</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("AreaName")]
        public virtual string AreaName {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_AreaName@0")]
            get {
                object[] paramArray = new object[] {
                        };
                Type[] types = new Type[] {
                        };
                return ((string)(m_privateObject.Invoke("get_AreaName", types, paramArray)));
            }
        }
        
        /// <summary>
        ///承载“RegisterArea”的Accessors</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("RegisterArea@1")]
        public virtual void RegisterArea(AreaRegistrationContext context) {
            object[] paramArray = new object[] {
                    context};
            Type[] types = new Type[] {
                    typeof(AreaRegistrationContext)};
            m_privateObject.Invoke("RegisterArea", types, paramArray);
        }
    }
}
