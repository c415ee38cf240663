/*
 * Exposes the Users area registration class of MvcShop.MVC to tests, forwarding AreaName and
 * RegisterArea to a wrapped instance by reflection. The type is bound once in the static
 * constructor, and AttachShadow or the constructor supplies the instance. Both members are virtual
 * here, so a test subclass of this accessor can override them.
 */
using System;
using System.Web.Mvc;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace MvcShop.MVC.Areas.Users
{
    /// <summary>
    ///MvcShop.MVC.Areas.Users.UsersAreaRegistration 的访问器
    ///</summary>
[ShadowingAttribute("MvcShop.MVC.Areas.Users.UsersAreaRegistration")]
    public class UsersAreaRegistration_Accessor : BaseShadow
    {
        protected static PrivateType m_privateType;
        
        static UsersAreaRegistration_Accessor() {
            // Resolved once; if the assembly or type cannot be found, every use of the class
            // throws TypeInitializationException.
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Areas.Users.UsersAreaRegistration");
        }
        
        public UsersAreaRegistration_Accessor(PrivateObject a) : 
                base(a) {
        }

	public static PrivateType ShadowedType {
            get {
                return m_privateType ;
            }
        }

	public static UsersAreaRegistration_Accessor AttachShadow(object a)
        {
            return new UsersAreaRegistration_Accessor(new PrivateObject(a, m_privateType));
        }
	
        /// <summary>
        ///AreaName 的访问器
        ///</summary>
	[ShadowingAttribute("AreaName")]
        public virtual string AreaName {
            [ShadowingAttribute("get_AreaName@0")]
            get {
                Type[] types = new Type[0];
                object[] arguments = new object[0];
                // The property is read by calling its get_AreaName accessor with no parameters,
                // and the result is cast back to string.
                return (string)(m_privateObject.Invoke("get_AreaName", types, arguments));
            }
        }
        
        /// <summary>
        ///RegisterArea 的访问器
        ///</summary>
	[ShadowingAttribute("RegisterArea@1")]
        public virtual void RegisterArea(AreaRegistrationContext context)
        {
        	Type[] types = new Type[1];
        	object[] arguments = new object[1];
        	// AreaRegistrationContext is named explicitly, so RegisterArea is found by signature
        	// even when context is null.
        	types[0] = (typeof(System.Web.Mvc.AreaRegistrationContext));
        	arguments[0] = context;
            m_privateObject.Invoke("RegisterArea", types, arguments);
        }

            }
}
