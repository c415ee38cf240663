/*
 * Exposes the IoC controller factory to tests by reflection: its Container setter, its
 * GetControllerInstance and ReleaseController methods, and its _container field. The static
 * constructor resolves the target type once. Each instance call is routed by name and argument
 * types through the inherited m_privateObject to the wrapped factory. Setting Container runs the
 * factory's own setter, while _container reads and writes the field without running factory code,
 * so a test can supply a Castle Windsor container either way.
 */
namespace MvcShop.MVC.IoC
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    ///WindsorControllerFactory_Accessor 帮助程序类
    /// </summary>
    [ShadowingAttribute("MvcShop.MVC.IoC.WindsorControllerFactory")]
    public class WindsorControllerFactory_Accessor : BaseShadow
    {
        
        /// <summary>
        /// Resolved factory type, shared by all instances, ShadowedType and AttachShadow.
        /// </summary>
        protected static PrivateType m_privateType;
        
        /// <summary>
        ///初始化 WindsorControllerFactory_Accessor 类的静态成员
        /// </summary>
        static WindsorControllerFactory_Accessor()
        {
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.IoC.WindsorControllerFactory");
        }

        /// <summary>
        ///初始化 WindsorControllerFactory_Accessor 类的新实例
        /// </summary>
        public WindsorControllerFactory_Accessor(PrivateObject a) : 
                base(a)
        {
        }
        
        /// <summary>
        ///获取 WindsorControllerFactory_Accessor 正在被访问的类的类型
        /// </summary>
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// 使用指定的自动隐藏值初始化 WindsorControllerFactory_Accessor 的新实例
        /// </summary>
        public static WindsorControllerFactory_Accessor AttachShadow(object a)
        {
            // Wraps a factory instance the test already holds, paired with the resolved factory
            // type.
            return new WindsorControllerFactory_Accessor(new PrivateObject(a, m_privateType));
        }
        
        /// <summary>
        ///Container 的隐藏
        ///</summary>
        [ShadowingAttribute("Container")]
        public Castle.Windsor.IWindsorContainer Container
        {
            // Only a setter is shadowed. The value goes to set_Container, so the factory's own
            // setter logic runs.
            [ShadowingAttribute("set_Container@1")]
            set
            {
                // Arrange argument types
                Type[] argTypes = new Type[1];
                object[] args = new object[1];
                // The declared argument type is the interface IWindsorContainer, which keeps the
                // setter lookup exact even when value is null.
                argTypes[0] = typeof(Castle.Windsor.IWindsorContainer);
                args[0] = value;
                
                // Invoke
                m_privateObject.Invoke("set_Container", argTypes, args);
            }
        }
        
        /// <summary>
        ///GetControllerInstance 的隐藏
        ///</summary>
        [ShadowingAttribute("GetControllerInstance@2")]
        public virtual System.Web.Mvc.IController GetControllerInstance(System.Web.Routing.RequestContext requestContext, System.Type controllerType)
        {
            // Arrange argument types
            Type[] argTypes = new Type[2];
            object[] args = new object[2];
            // Both parameter types are listed, in order, so the method taking a RequestContext and
            // then a Type is matched even if either argument is null.
            argTypes[0] = typeof(System.Web.Routing.RequestContext);
            argTypes[1] = typeof(System.Type);
            args[0] = requestContext;
            args[1] = controllerType;
            
            // Invoke
            // A null result passes through the cast unchanged.
            return ((System.Web.Mvc.IController)(m_privateObject.Invoke("GetControllerInstance", argTypes, args)));
        }
        
        /// <summary>
        ///ReleaseController 的隐藏
        ///</summary>
        [ShadowingAttribute("ReleaseController@1")]
        public virtual void ReleaseController(System.Web.Mvc.IController controller)
        {
            // Arrange argument types
            Type[] argTypes = new Type[1];
            object[] args = new object[1];
            // argTypes holds IController so a null controller can still be matched. The method
            // returns nothing.
            argTypes[0] = typeof(System.Web.Mvc.IController);
            args[0] = controller;
            
            // Invoke
            m_privateObject.Invoke("ReleaseController", argTypes, args);
        }
        
        /// <summary>
        ///_container 字段的隐藏
        ///</summary>
        [ShadowingAttribute("_container")]
        public Castle.Windsor.IWindsorContainer _container
        {
            get
            {
                // Reads the field without calling any factory code.
                return ((Castle.Windsor.IWindsorContainer)(m_privateObject.GetField("_container")));
            }
            set
            {
                // Writes the field directly and skips whatever the Container setter does.
                m_privateObject.SetField("_container", value);
            }
        }
    }
}
