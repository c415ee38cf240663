/*
 * Implements ILog_Accessor over an object wrapped with the ILog type of MvcShop.MVC, forwarding
 * Write to that object by reflection. Like ILogFormatter_Impl, it has no ShadowingAttribute on the
 * class.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace MvcShop.MVC.Test
{
    /// <summary>
    ///MvcShop.MVC.Test.ILog 的访问器
    ///</summary>
    public class ILog_Impl : BaseShadow, ILog_Accessor
    {
        protected static PrivateType m_privateType;
        
        static ILog_Impl() {
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Test.ILog");
        }
        
        public ILog_Impl(PrivateObject a) : 
                base(a) {
        }

	public static PrivateType ShadowedType {
            get {
                return m_privateType ;
            }
        }

	public static ILog_Impl AttachShadow(object a)
        {
            return new ILog_Impl(new PrivateObject(a, m_privateType));
        }
	
        /// <summary>
        ///ILog.Write 的访问器
        ///</summary>
	[ShadowingAttribute("Write@1")]
        public virtual string Write(string MsgStr)
        {
        	// Write is virtual, so a derived accessor can override it. The string type in types
        	// selects the one-parameter Write, including for a null message.
        	Type[] types = new Type[1];
        	object[] arguments = new object[1];
        	types[0] = (typeof(string));
        	arguments[0] = MsgStr;
            return (string)(m_privateObject.Invoke("Write", types, arguments));
        }

            }
}
