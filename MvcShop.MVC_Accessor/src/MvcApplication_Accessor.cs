/*
 * Gives tests reflective access to the application class: its static startup routines and
 * container, and its instance lifecycle handlers. Static members go through the shared PrivateType
 * with InvokeStatic, GetStaticField and SetStaticField and need no application instance. The
 * handlers go through the PrivateObject of an instance that must first be wrapped by AttachShadow
 * or the constructor. The container setter changes static state, so its effect outlasts any one
 * accessor.
 */
namespace MvcShop.MVC {
    
    
    /// <summary>
    /// Shadow for MvcApplication, giving tests the startup steps and the Windsor container.
    /// </summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("MvcShop.MVC.MvcApplication")]
    public class MvcApplication_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        
        /// <summary>
        /// Resolved once per AppDomain in the static constructor; every static member below reads
        /// through it.
        /// </summary>
        protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        
        static MvcApplication_Accessor() {
            // Bound by string name; if the application class moves, every call fails at first use.
            m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.MvcApplication");
        }
        
        /// <summary>
        /// Takes a wrapper already built for an application object; AttachShadow builds one from
        /// the shared type.
        /// </summary>
        public MvcApplication_Accessor(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
                base(a) {
        }
        
        public static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Only the instance handlers such as Application_Start need this; the static members work
        /// without any attached object.
        /// </summary>
        public static MvcApplication_Accessor AttachShadow(object a) {
            return new MvcApplication_Accessor(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Container")]
        public static global::Castle.Windsor.IWindsorContainer Container {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_Container@0")]
            get {
                global::System.Type[] types = new global::System.Type[0];
                object[] args = new object[0];
                // Reads the public static Container property through its getter, which may differ
                // from the raw container field below.
                return ((global::Castle.Windsor.IWindsorContainer)(m_privateType.InvokeStatic("get_Container", types, args)));
            }
        }
        
        /// <summary>
        /// The collection is passed by reference, so any change the target makes to it is visible
        /// to the caller afterwards.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("RegisterRoutes@1")]
        public static void RegisterRoutes(global::System.Web.Routing.RouteCollection routes) {
            global::System.Type[] types = new global::System.Type[1];
            object[] args = new object[1];
            types[0] = typeof(global::System.Web.Routing.RouteCollection);
            args[0] = routes;
            m_privateType.InvokeStatic("RegisterRoutes", types, args);
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("RegisterIoc@0")]
        public static void RegisterIoc() {
            global::System.Type[] types = new global::System.Type[0];
            object[] args = new object[0];
            // Runs the container registration; it is static, so its effects stay for the rest of
            // the test run in this AppDomain.
            m_privateType.InvokeStatic("RegisterIoc", types, args);
        }
        
        /// <summary>
        /// Needs an accessor attached to an application instance, since it is invoked on
        /// m_privateObject rather than statically.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Application_Start@0")]
        public void Application_Start() {
            global::System.Type[] types = new global::System.Type[0];
            object[] args = new object[0];
            m_privateObject.Invoke("Application_Start", types, args);
        }
        
        /// <summary>
        /// The sender is declared as object, so typeof(object) in types[0] matches the handler's
        /// signature whatever is actually passed.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Application_Error@2")]
        public void Application_Error(object sender, System.EventArgs e) {
            global::System.Type[] types = new global::System.Type[2];
            object[] args = new object[2];
            types[0] = typeof(object);
            types[1] = typeof(System.EventArgs);
            // A shadow passed as sender is unwrapped to its Target; null stays null.
            args[0] = (sender == null)? null : (sender as global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow)!=null?(sender as global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow).Target:sender;
            // e is passed through untouched, and this accessor allows it to be null.
            args[1] = e;
            m_privateObject.Invoke("Application_Error", types, args);
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Application_End@0")]
        public void Application_End() {
            global::System.Type[] types = new global::System.Type[0];
            object[] args = new object[0];
            m_privateObject.Invoke("Application_End", types, args);
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("container")]
        public static global::Castle.Windsor.IWindsorContainer container {
            get {
                return ((global::Castle.Windsor.IWindsorContainer)(m_privateType.GetStaticField("container")));
            }
            // Assigning a test container or null here changes static state shared by every later
            // caller in the AppDomain, so a test that sets it should restore the previous value.
            set {
                m_privateType.SetStaticField("container", value);
            }
        }
    }
}
