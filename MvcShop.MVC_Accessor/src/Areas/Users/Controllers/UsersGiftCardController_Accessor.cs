/*
 * Wraps a UsersGiftCardController in an MSTest PrivateObject so tests can call its non-public
 * actions and helpers and read or set its private fields by name. The static constructor resolves
 * the controller type once into m_privateType. AttachShadow pairs an existing controller with that
 * type, and each member below then forwards through the base accessor's m_privateObject. Method
 * wrappers fill matching argTypes and args arrays and cast the boxed return value. Field
 * properties go through GetField and SetField.
 */
namespace MvcShop.MVC.Areas.Users.Controllers
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using MvcShop.Models;
    using MvcShop.Models.Repositories;
    using MvcShop.Models.Services;
    using MvcShop.Core.Architecture.Cache;
    [ShadowingAttribute("MvcShop.MVC.Areas.Users.Controllers.UsersGiftCardController")]
    public class UsersGiftCardController_Accessor : MvcShop.MVC.Controllers.BaseController_Accessor
    {
        
        /// <summary>
        /// Shared by every instance of this accessor and set once by the static constructor.
        /// AttachShadow reads it to bind each target to the controller type.
        /// </summary>
        protected static PrivateType m_privateType;
        static UsersGiftCardController_Accessor()
        {
            // The assembly name and version must match what the test run loads, or the static
            // constructor fails.
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Areas.Users.Controllers.UsersGiftCardController");
        }
        /// <summary>
        /// Passes the wrapped object to the base accessor, which keeps it as m_privateObject for
        /// every member below.
        /// </summary>
        public UsersGiftCardController_Accessor(PrivateObject privateObject) : 
                base(privateObject)
        {
        }
        /// <summary>
        /// Exposes the resolved controller type so other code can reach its static members or
        /// attach further accessors.
        /// </summary>
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        /// <summary>
        /// The target must be a UsersGiftCardController for the calls below to resolve.
        /// </summary>
        public static UsersGiftCardController_Accessor AttachShadow(object target)
        {
            return new UsersGiftCardController_Accessor(new PrivateObject(target, m_privateType));
        }
        /// <summary>
        /// The number after the at sign is the parameter count. The empty argTypes array below
        /// selects the parameterless MyGiftCard overload.
        /// </summary>
        [ShadowingAttribute("MyGiftCard@0")]
        public System.Web.Mvc.ActionResult MyGiftCard()
        {
            Type[] argTypes = new Type[0];
            object[] args = new object[0];
            // The cast throws if the action returns something that is not an ActionResult; a null
            // result passes through.
            return ((System.Web.Mvc.ActionResult)(this.m_privateObject.Invoke("MyGiftCard", argTypes, args)));
        }
        /// <summary>
        /// Picked over the parameterless MyGiftCard only by the two string entries in argTypes.
        /// </summary>
        [ShadowingAttribute("MyGiftCard@2")]
        public System.Web.Mvc.ActionResult MyGiftCard(string giftCardNo, string giftCardKey)
        {
            // Both arrays must keep the same length and order, and argTypes[i] must be the
            // declared type of parameter i for Invoke to find the method.
            Type[] argTypes = new Type[2];
            object[] args = new object[2];
            argTypes[0] = typeof(string);
            argTypes[1] = typeof(string);
            args[0] = giftCardNo;
            args[1] = giftCardKey;
            return ((System.Web.Mvc.ActionResult)(this.m_privateObject.Invoke("MyGiftCard", argTypes, args)));
        }
        /// <summary>
        /// Invoke looks the method up by this exact spelling, so the string must match the
        /// controller's method name character for character.
        /// </summary>
        [ShadowingAttribute("GetDefaultKeyWrod@0")]
        public System.Web.Mvc.ActionResult GetDefaultKeyWrod()
        {
            Type[] argTypes = new Type[0];
            object[] args = new object[0];
            return ((System.Web.Mvc.ActionResult)(this.m_privateObject.Invoke("GetDefaultKeyWrod", argTypes, args)));
        }
        [ShadowingAttribute("Handle@1")]
        public string Handle(System.Collections.Generic.IEnumerable<string> keyword)
        {
            Type[] argTypes = new Type[1];
            object[] args = new object[1];
            // The declared interface type must match the parameter exactly; a concrete list type
            // in argTypes would not be found.
            argTypes[0] = typeof(System.Collections.Generic.IEnumerable<string>);
            args[0] = keyword;
            return ((string)(this.m_privateObject.Invoke("Handle", argTypes, args)));
        }
        [ShadowingAttribute("SetToken@0")]
        public void SetToken()
        {
            Type[] argTypes = new Type[0];
            object[] args = new object[0];
            // Called for its effect on the controller, so tests check the result through
            // _tokenKey.
            this.m_privateObject.Invoke("SetToken", argTypes, args);
        }
        [ShadowingAttribute("ValidatCiftCard@2")]
        public bool ValidatCiftCard(string giftCardNo, string giftCardKey)
        {
            Type[] argTypes = new Type[2];
            object[] args = new object[2];
            argTypes[0] = typeof(string);
            argTypes[1] = typeof(string);
            args[0] = giftCardNo;
            args[1] = giftCardKey;
            // Unboxing to bool throws if the invoked method returns null or a value that is not a
            // bool.
            return ((bool)(this.m_privateObject.Invoke("ValidatCiftCard", argTypes, args)));
        }
        /// <summary>
        /// Read-only here: there is no setter, so tests cannot inject a repository through this
        /// accessor.
        /// </summary>
        [ShadowingAttribute("_uARepository")]
        public IUserAmountRepository<UserAmount> _uARepository
        {
            get
            {
                object fieldValue = this.m_privateObject.GetField("_uARepository");
                Type fieldType = typeof(IUserAmountRepository<UserAmount>);
                // The raw field value is rewrapped through the declared type's static AttachShadow
                // only when that type derives from BaseShadow. Otherwise it is returned as read.
                if (fieldType.IsSubclassOf(typeof(BaseShadow)))
                {
                    System.Reflection.MethodInfo attachMethod = fieldType.GetMethod("AttachShadow");
                    object[] attachArgs = new object[1];
                    attachArgs[0] = fieldValue;
                    fieldValue = attachMethod.Invoke(null, attachArgs);
                }
                return ((IUserAmountRepository<UserAmount>)(fieldValue));
            }
        }
        /// <summary>
        /// Settable, so a test can swap in a stub service before calling an action.
        /// </summary>
        [ShadowingAttribute("_amountService")]
        public IAmountService _amountService
        {
            get
            {
                return ((IAmountService)(this.m_privateObject.GetField("_amountService")));
            }
            set
            {
                this.m_privateObject.SetField("_amountService", value);
            }
        }
        /// <summary>
        /// Read-only here, so tests cannot swap this service through the accessor.
        /// </summary>
        [ShadowingAttribute("_kWService")]
        public IKeyWordService _kWService
        {
            get
            {
                return ((IKeyWordService)(this.m_privateObject.GetField("_kWService")));
            }
        }
        /// <summary>
        /// Settable, so a test can put its own IMsCache in place before invoking an action.
        /// </summary>
        [ShadowingAttribute("_msCache")]
        public IMsCache _msCache
        {
            get
            {
                return ((IMsCache)(this.m_privateObject.GetField("_msCache")));
            }
            set
            {
                this.m_privateObject.SetField("_msCache", value);
            }
        }
        /// <summary>
        /// Both readable and settable, so a test can preset the value or inspect it after SetToken
        /// runs.
        /// </summary>
        [ShadowingAttribute("_tokenKey")]
        public string _tokenKey
        {
            get
            {
                return ((string)(this.m_privateObject.GetField("_tokenKey")));
            }
            set
            {
                this.m_privateObject.SetField("_tokenKey", value);
            }
        }
    }
}
