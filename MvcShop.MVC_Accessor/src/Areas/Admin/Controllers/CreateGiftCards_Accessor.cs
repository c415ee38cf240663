/*
 * Gives tests reflective access to the static Create method of CreateGiftCards in the MvcShop.MVC
 * assembly, which takes two ints and returns a list of GiftCard objects. The type is bound once by
 * name in the static constructor. AttachShadow wraps an existing instance, but Create goes through
 * PrivateType.InvokeStatic, so it needs no instance at all.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using MvcShop.Models;

namespace MvcShop.MVC.Areas.Admin.Controllers
{
    /// <summary>
    ///MvcShop.MVC.Areas.Admin.Controllers.CreateGiftCards 的访问器
    ///</summary>
[ShadowingAttribute("MvcShop.MVC.Areas.Admin.Controllers.CreateGiftCards")]
    public class CreateGiftCards_Accessor : BaseShadow
    {
        protected static PrivateType m_privateType;
        
        static CreateGiftCards_Accessor() {
            // Runs once before first use; if the assembly or type cannot be resolved, the
            // exception surfaces as a TypeInitializationException on every later use of this
            // class.
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Areas.Admin.Controllers.CreateGiftCards");
        }
        
        public CreateGiftCards_Accessor(PrivateObject a) : 
                base(a) {
        }

	public static PrivateType ShadowedType {
            get {
                return m_privateType ;
            }
        }

	public static CreateGiftCards_Accessor AttachShadow(object a)
        {
            return new CreateGiftCards_Accessor(new PrivateObject(a, m_privateType));
        }
	
        /// <summary>
        ///Create 的访问器
        ///</summary>
	[ShadowingAttribute("Create@2")]
        public static IList<GiftCard> Create(int quantity, int amount)
        {
        	// The parameter types are passed with the values so that the lookup picks the overload
        	// taking exactly two ints.
        	Type[] types = new Type[2];
        	object[] arguments = new object[2];
        	types[0] = (typeof(int));
        	types[1] = (typeof(int));
        	arguments[0] = quantity;
        	arguments[1] = amount;
            return (System.Collections.Generic.IList<MvcShop.Models.GiftCard>)(m_privateType.InvokeStatic("Create", types, arguments));
        }

            }
}
