/*
 * Gives tests access to the static ConfigureContainer method, which takes a Castle Windsor
 * container and returns one. The call goes through InvokeStatic on the type resolved in the static
 * constructor, so no AddContainer instance is needed.
 */
namespace MvcShop.MVC.IOC {
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Castle.Windsor;
    
    
    [ShadowingAttribute("MvcShop.MVC.IOC.AddContainer")]
    public class AddContainer_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        
        static AddContainer_Accessor() {
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.IOC.AddContainer");
        }
        
        public AddContainer_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        public static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        public static AddContainer_Accessor AttachShadow(object target) {
            return new AddContainer_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(target, m_privateType));
        }
        
        [ShadowingAttribute("ConfigureContainer@1")]
        public static Castle.Windsor.IWindsorContainer ConfigureContainer(Castle.Windsor.IWindsorContainer container) {
            System.Type[] parameterTypes = new System.Type[1];
            object[] args = new object[1];
            parameterTypes[0] = typeof(Castle.Windsor.IWindsorContainer);
            args[0] = container;
            return ((Castle.Windsor.IWindsorContainer)(m_privateType.InvokeStatic("ConfigureContainer", parameterTypes, args)));
        }
    }
}
