/*
 * Lets tests drive the GiftCardManageController of MvcShop.MVC through reflection: call its
 * actions, read the GiftCardData property, and read or replace its private repository and
 * view-data fields. The controller type is resolved by name once, in the static constructor. Each
 * accessor instance wraps one controller instance, which is handed to the base class as a
 * PrivateObject, and every instance member below works on that same object. Setters write straight
 * into the wrapped controller, so later reads through the same accessor return the assigned value.
 * Action results come back as ActionResult, and pageSize is read from the type.
 */
using System;
using System.Reflection;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace MvcShop.MVC.Areas.Admin.Controllers
{
    /// <summary>
    ///MvcShop.MVC.Areas.Admin.Controllers.GiftCardManageController 的访问器
    ///</summary>
[ShadowingAttribute("MvcShop.MVC.Areas.Admin.Controllers.GiftCardManageController")]
    public class GiftCardManageController_Accessor : BaseShadow
    {
        protected static PrivateType m_privateType;
        
        static GiftCardManageController_Accessor() {
            // Runs once before first use; a failed lookup of the assembly or type makes every use
            // of this class throw TypeInitializationException.
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Areas.Admin.Controllers.GiftCardManageController");
        }
        
        public GiftCardManageController_Accessor(PrivateObject a) : 
                base(a) {
        }

	public static PrivateType ShadowedType {
            get {
                return m_privateType ;
            }
        }

	public static GiftCardManageController_Accessor AttachShadow(object a)
        {
            // Wraps an existing controller so that its private members can be reached; all
            // instance members below operate on that one object.
            return new GiftCardManageController_Accessor(new PrivateObject(a, m_privateType));
        }
	
        /// <summary>
        ///ManageGiftCards 的访问器
        ///</summary>
	[ShadowingAttribute("ManageGiftCards@1")]
        public System.Web.Mvc.ActionResult ManageGiftCards(int page)
        {
        	// The one-element type array selects the ManageGiftCards overload that takes a single
        	// int.
        	Type[] types = new Type[1];
        	object[] arguments = new object[1];
        	types[0] = (typeof(int));
        	arguments[0] = page;
            return (System.Web.Mvc.ActionResult)(m_privateObject.Invoke("ManageGiftCards", types, arguments));
        }
        
        /// <summary>
        ///SelectGiftCards 的访问器
        ///</summary>
	[ShadowingAttribute("SelectGiftCards@6")]
        public System.Web.Mvc.ActionResult SelectGiftCards(int page, string GiftCardNo, int CreateTime, bool IsUsed, int AmountList, string UserName)
        {
        	// Six types are listed in the same order as the six values, so the lookup matches this
        	// exact signature. GiftCardNo and UserName may be null, because the types, not the
        	// values, decide the match.
        	Type[] types = new Type[6];
        	object[] arguments = new object[6];
        	types[0] = (typeof(int));
        	types[1] = (typeof(string));
        	types[2] = (typeof(int));
        	types[3] = (typeof(bool));
        	types[4] = (typeof(int));
        	types[5] = (typeof(string));
        	arguments[0] = page;
        	arguments[1] = GiftCardNo;
        	arguments[2] = CreateTime;
        	arguments[3] = IsUsed;
        	arguments[4] = AmountList;
        	arguments[5] = UserName;
            return (System.Web.Mvc.ActionResult)(m_privateObject.Invoke("SelectGiftCards", types, arguments));
        }
        
        /// <summary>
        ///CreateGiftCard 的访问器
        ///</summary>
	[ShadowingAttribute("CreateGiftCard@2")]
        public System.Web.Mvc.ActionResult CreateGiftCard(int quantity, int AmountList)
        {
        	Type[] types = new Type[2];
        	object[] arguments = new object[2];
        	types[0] = (typeof(int));
        	types[1] = (typeof(int));
        	arguments[0] = quantity;
        	arguments[1] = AmountList;
            return (System.Web.Mvc.ActionResult)(m_privateObject.Invoke("CreateGiftCard", types, arguments));
        }
        
        /// <summary>
        ///DeleteGiftCard 的访问器
        ///</summary>
	[ShadowingAttribute("DeleteGiftCard@1")]
        public System.Web.Mvc.ActionResult DeleteGiftCard(int id)
        {
        	Type[] types = new Type[1];
        	object[] arguments = new object[1];
        	types[0] = (typeof(int));
        	arguments[0] = id;
            return (System.Web.Mvc.ActionResult)(m_privateObject.Invoke("DeleteGiftCard", types, arguments));
        }
        
        /// <summary>
        ///GiftCardData 的访问器
        ///</summary>
	[ShadowingAttribute("GiftCardData")]
        public MvcShop.Models.ViewDataModels.GiftCardViewData GiftCardData {
            [ShadowingAttribute("get_GiftCardData@0")]
            get {
                // A property is read by invoking its compiler-generated get_GiftCardData method
                // with an empty signature.
                Type[] types = new Type[0];
                object[] arguments = new object[0];
                return (MvcShop.Models.ViewDataModels.GiftCardViewData)(m_privateObject.Invoke("get_GiftCardData", types, arguments));
            }
        }

	/// <summary>
        ///_uARepository 的访问器
        ///</summary>
	[ShadowingAttribute("_uARepository")]
        public MvcShop.Models.Repositories.IUserAmountRepository<MvcShop.Models.UserAmount> _uARepository {
            get {
                // The raw field value is read first. It is wrapped only when the declared field
                // type derives from BaseShadow, and then that type's static AttachShadow builds an
                // accessor around it.
                object ret = m_privateObject.GetField("_uARepository") ;
                Type fieldType = typeof(MvcShop.Models.Repositories.IUserAmountRepository<MvcShop.Models.UserAmount>);
                if (fieldType.IsSubclassOf((typeof(BaseShadow))))
                {
                    MethodInfo m = fieldType.GetMethod("AttachShadow");
                    return (MvcShop.Models.Repositories.IUserAmountRepository<MvcShop.Models.UserAmount>)(m.Invoke(null, new object[] { ret }));
                }
                // Otherwise the object stored in the field is returned as it is.
                return (MvcShop.Models.Repositories.IUserAmountRepository<MvcShop.Models.UserAmount>)ret;
                
            }
            // Replaces the object the wrapped controller holds in this field.
            set { m_privateObject.SetField("_uARepository", value); 
            }
        }

	/// <summary>
        ///_gCRepository 的访问器
        ///</summary>
	[ShadowingAttribute("_gCRepository")]
        public MvcShop.Models.Repositories.IGiftCardRepository<MvcShop.Models.GiftCard> _gCRepository {
            get {
                // Same read-then-wrap steps as _uARepository, applied to the gift card repository
                // field.
                object ret = m_privateObject.GetField("_gCRepository") ;
                Type fieldType = typeof(MvcShop.Models.Repositories.IGiftCardRepository<MvcShop.Models.GiftCard>);
                if (fieldType.IsSubclassOf((typeof(BaseShadow))))
                {
                    MethodInfo m = fieldType.GetMethod("AttachShadow");
                    return (MvcShop.Models.Repositories.IGiftCardRepository<MvcShop.Models.GiftCard>)(m.Invoke(null, new object[] { ret }));
                }
                return (MvcShop.Models.Repositories.IGiftCardRepository<MvcShop.Models.GiftCard>)ret;
                
            }
            set { m_privateObject.SetField("_gCRepository", value); 
            }
        }

	/// <summary>
        ///_giftCardData 的访问器
        ///</summary>
	[ShadowingAttribute("_giftCardData")]
        public MvcShop.Models.ViewDataModels.GiftCardViewData _giftCardData {
            // Reads or writes the backing field directly, without going through the GiftCardData
            // getter.
            get { return (MvcShop.Models.ViewDataModels.GiftCardViewData)m_privateObject.GetField("_giftCardData"); }
            set { m_privateObject.SetField("_giftCardData", value); }
        }

	/// <summary>
        ///pageSize 的访问器
        ///</summary>
	[ShadowingAttribute("pageSize")]
        public static int pageSize {
            // Read from the type rather than from an instance, so no wrapped controller is needed;
            // the cast unboxes the stored int.
            get { return (int)m_privateType.GetStaticField("pageSize"); }
        }

            }
}
