/*
 * Lets unit tests call the Index and CR actions of TestController by reflection. A PrivateType is
 * resolved once in the static constructor, AttachShadow wraps an instance, and each action is
 * forwarded by name with empty type and argument arrays, since both take no parameters.
 */
namespace MvcShop.MVC.Controllers {
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Web.Mvc;
    using System.Web.Routing;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    ///此类型已包含用于访问 TestController 的所有成员的 PrivateType，并且旨在专门用于单元测试中。
    ///</summary>
    [ShadowingAttribute("MvcShop.MVC.Controllers.TestController")]
    public class TestController_Accessor : BaseShadow {
        protected static PrivateType m_privateType;
        static TestController_Accessor() {
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Controllers.TestController");
        }
        public TestController_Accessor(PrivateObject a) : 
                base(a) {
        }
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        public static TestController_Accessor AttachShadow(object a) {
            return new TestController_Accessor(new PrivateObject(a, m_privateType));
        }
        [ShadowingAttribute("Index@0")]
        public ActionResult Index() {
            Type[] types = new Type[0];
            object[] args = new object[0];
            // The empty type array selects the parameterless overload named Index, so an overload
            // of Index with parameters is not picked.
            return ((ActionResult)(m_privateObject.Invoke("Index", types, args)));
        }
        [ShadowingAttribute("CR@0")]
        public ActionResult CR() {
            Type[] types = new Type[0];
            object[] args = new object[0];
            // It is forwarded exactly like Index. The result is cast to ActionResult, and a null
            // return stays null.
            return ((ActionResult)(m_privateObject.Invoke("CR", types, args)));
        }
    }
}
