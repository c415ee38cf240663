/*
 * Wraps a TextFileLog instance from MvcShop.MVC as an ILog_Accessor, forwarding Write by
 * reflection and exposing the private _target string and _format field. _format is typed as the
 * ILogFormatter of MvcShop.MVC itself, not as its accessor, so a test assigns a real formatter
 * object. Values are written straight into the wrapped instance.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace MvcShop.MVC.Test
{
    /// <summary>
    ///MvcShop.MVC.Test.TextFileLog 的访问器
    ///</summary>
[ShadowingAttribute("MvcShop.MVC.Test.TextFileLog")]
    public class TextFileLog_Accessor : BaseShadow, ILog_Accessor
    {
        protected static PrivateType m_privateType;
        
        static TextFileLog_Accessor() {
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Test.TextFileLog");
        }
        
        public TextFileLog_Accessor(PrivateObject a) : 
                base(a) {
        }

	public static PrivateType ShadowedType {
            get {
                return m_privateType ;
            }
        }

	public static TextFileLog_Accessor AttachShadow(object a)
        {
            return new TextFileLog_Accessor(new PrivateObject(a, m_privateType));
        }
	
        /// <summary>
        ///Write 的访问器
        ///</summary>
	[ShadowingAttribute("Write@1")]
        public string Write(string MsgStr)
        {
        	// The string type selects the one-parameter Write; its return value is cast to string
        	// without conversion.
        	Type[] types = new Type[1];
        	object[] arguments = new object[1];
        	types[0] = (typeof(string));
        	arguments[0] = MsgStr;
            return (string)(m_privateObject.Invoke("Write", types, arguments));
        }

	/// <summary>
        ///_target 的访问器
        ///</summary>
	[ShadowingAttribute("_target")]
        public string _target {
            // Reads and writes _target directly on the wrapped log instance.
            get { return (string)m_privateObject.GetField("_target"); }
            set { m_privateObject.SetField("_target", value); }
        }

	/// <summary>
        ///_format 的访问器
        ///</summary>
	[ShadowingAttribute("_format")]
        public ILogFormatter _format {
            // The stored formatter is cast to ILogFormatter as it is, with no accessor wrapping.
            get { return (ILogFormatter)m_privateObject.GetField("_format"); }
            set { m_privateObject.SetField("_format", value); }
        }

            }
}
