/*
 * Wraps a TextFormatter instance from MvcShop.MVC and forwards Format to it by reflection.
 * Implementing ILogFormatter_Accessor lets tests use it wherever that accessor interface is
 * expected, in the same way as PlanFormatter_Accessor.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace MvcShop.MVC.Test
{
    /// <summary>
    ///MvcShop.MVC.Test.TextFormatter 的访问器
    ///</summary>
[ShadowingAttribute("MvcShop.MVC.Test.TextFormatter")]
    public class TextFormatter_Accessor : BaseShadow, ILogFormatter_Accessor
    {
        protected static PrivateType m_privateType;
        
        static TextFormatter_Accessor() {
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Test.TextFormatter");
        }
        
        public TextFormatter_Accessor(PrivateObject a) : 
                base(a) {
        }

	public static PrivateType ShadowedType {
            get {
                return m_privateType ;
            }
        }

	public static TextFormatter_Accessor AttachShadow(object a)
        {
            return new TextFormatter_Accessor(new PrivateObject(a, m_privateType));
        }
	
        /// <summary>
        ///Format 的访问器
        ///</summary>
	[ShadowingAttribute("Format@1")]
        public string Format(string MsgStr)
        {
        	// The single string type picks the one-parameter Format even for a null MsgStr, and
        	// the returned object is cast back to string.
        	Type[] types = new Type[1];
        	object[] arguments = new object[1];
        	types[0] = (typeof(string));
        	arguments[0] = MsgStr;
            return (string)(m_privateObject.Invoke("Format", types, arguments));
        }

            }
}
