/*
 * Binds the CastleIOC type of MvcShop.MVC for tests but exposes none of its members. It provides
 * only ShadowedType, which returns the bound PrivateType, and AttachShadow, which wraps an
 * existing instance.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace MvcShop.MVC.Test
{
    /// <summary>
    ///MvcShop.MVC.Test.CastleIOC 的访问器
    ///</summary>
[ShadowingAttribute("MvcShop.MVC.Test.CastleIOC")]
    public class CastleIOC_Accessor : BaseShadow
    {
        protected static PrivateType m_privateType;
        
        static CastleIOC_Accessor() {
            // Resolved once; failure here makes every use throw TypeInitializationException.
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Test.CastleIOC");
        }
        
        public CastleIOC_Accessor(PrivateObject a) : 
                base(a) {
        }

	public static PrivateType ShadowedType {
            get {
                return m_privateType ;
            }
        }

	public static CastleIOC_Accessor AttachShadow(object a)
        {
            return new CastleIOC_Accessor(new PrivateObject(a, m_privateType));
        }

            }
}
