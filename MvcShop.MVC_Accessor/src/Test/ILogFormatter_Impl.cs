/*
 * Implements ILogFormatter_Accessor over an object wrapped with the ILogFormatter type of
 * MvcShop.MVC, forwarding Format to that object by reflection. Unlike the class accessors, it
 * carries no ShadowingAttribute on the class itself.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace MvcShop.MVC.Test
{
    /// <summary>
    ///MvcShop.MVC.Test.ILogFormatter 的访问器
    ///</summary>
    public class ILogFormatter_Impl : BaseShadow, ILogFormatter_Accessor
    {
        protected static PrivateType m_privateType;
        
        static ILogFormatter_Impl() {
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Test.ILogFormatter");
        }
        
        public ILogFormatter_Impl(PrivateObject a) : 
                base(a) {
        }

	public static PrivateType ShadowedType {
            get {
                return m_privateType ;
            }
        }

	public static ILogFormatter_Impl AttachShadow(object a)
        {
            return new ILogFormatter_Impl(new PrivateObject(a, m_privateType));
        }
	
        /// <summary>
        ///ILogFormatter.Format 的访问器
        ///</summary>
	[ShadowingAttribute("Format@1")]
        public virtual string Format(string MsgStr)
        {
        	// Format is virtual, so a derived accessor can replace it. The single string type
        	// keeps the one-parameter Format selected even when the message is null.
        	Type[] types = new Type[1];
        	object[] arguments = new object[1];
        	types[0] = (typeof(string));
        	arguments[0] = MsgStr;
            return (string)(m_privateObject.Invoke("Format", types, arguments));
        }

            }
}
