/*
 * Forwards calls to the private character- and string-returning methods of RandomStrings in
 * MvcShop.MVC, and exposes its m_rnd field, which holds a RandomNumberGenerator. The type is
 * resolved once by name in the static constructor. Each method then makes one reflective call on
 * the instance held by the base class, passing an explicit type array so that the overload is
 * chosen by signature.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace MvcShop.MVC.Extension
{
    /// <summary>
    ///MvcShop.MVC.Extension.RandomStrings 的访问器
    ///</summary>
[ShadowingAttribute("MvcShop.MVC.Extension.RandomStrings")]
    public class RandomStrings_Accessor : BaseShadow
    {
        protected static PrivateType m_privateType;
        
        static RandomStrings_Accessor() {
            // Runs once; failure to resolve the type makes every later use throw
            // TypeInitializationException.
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Extension.RandomStrings");
        }
        
        public RandomStrings_Accessor(PrivateObject a) : 
                base(a) {
        }

	public static PrivateType ShadowedType {
            get {
                return m_privateType ;
            }
        }

	public static RandomStrings_Accessor AttachShadow(object a)
        {
            return new RandomStrings_Accessor(new PrivateObject(a, m_privateType));
        }
	
        /// <summary>
        ///getRandomChar 的访问器
        ///</summary>
	[ShadowingAttribute("getRandomChar@0")]
        public char getRandomChar()
        {
        	Type[] types = new Type[0];
        	object[] arguments = new object[0];
            // An empty type array selects the parameterless getRandomChar; the boxed result is
            // unboxed to char.
            return (char)(m_privateObject.Invoke("getRandomChar", types, arguments));
        }
        
        /// <summary>
        ///getRandomString 的访问器
        ///</summary>
	[ShadowingAttribute("getRandomString@1")]
        public string getRandomString(int length)
        {
        	Type[] types = new Type[1];
        	object[] arguments = new object[1];
        	types[0] = (typeof(int));
        	arguments[0] = length;
            // The single int type selects the one-parameter getRandomString; the string it returns
            // is passed back unchanged.
            return (string)(m_privateObject.Invoke("getRandomString", types, arguments));
        }
        
        /// <summary>
        ///SelectRandomWord 的访问器
        ///</summary>
	[ShadowingAttribute("SelectRandomWord@1")]
        public string SelectRandomWord(int numberOfChars)
        {
        	Type[] types = new Type[1];
        	object[] arguments = new object[1];
        	types[0] = (typeof(int));
        	arguments[0] = numberOfChars;
            // length-style int argument matched by type, as for getRandomString; the result is
            // cast to string without conversion.
            return (string)(m_privateObject.Invoke("SelectRandomWord", types, arguments));
        }

	/// <summary>
        ///m_rnd 的访问器
        ///</summary>
	[ShadowingAttribute("m_rnd")]
        public System.Security.Cryptography.RandomNumberGenerator m_rnd {
            // The getter returns the generator object stored in the wrapped instance; the setter
            // replaces that stored object, so a test can assign its own RandomNumberGenerator.
            get { return (System.Security.Cryptography.RandomNumberGenerator)m_privateObject.GetField("m_rnd"); }
            set { m_privateObject.SetField("m_rnd", value); }
        }

            }
}
