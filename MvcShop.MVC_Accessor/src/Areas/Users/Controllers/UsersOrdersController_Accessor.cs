/*
 * Lets a test reach the public and private members of the Users-area orders controller by name,
 * through reflection. A static constructor resolves the controller type once from its assembly and
 * type name strings. Each accessor instance then forwards to one controller object, held in the
 * inherited m_privateObject and supplied by the constructor or by AttachShadow. Action wrappers
 * pack their arguments into parallel type and value arrays so that Invoke can pick the matching
 * overload. Field properties read or overwrite the controller's repositories, services, view data
 * and user name in place, while the static pageSize is read through the shared PrivateType and
 * needs no instance.
 */
namespace MvcShop.MVC.Areas.Users.Controllers
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using MvcShop.Models;
    using MvcShop.Models.Repositories;
    using MvcShop.Models.ViewDataModels;
    using MvcShop.Models.Services;
    [ShadowingAttribute("MvcShop.MVC.Areas.Users.Controllers.UsersOrdersController")]
    public class UsersOrdersController_Accessor : MvcShop.MVC.Controllers.BaseController_Accessor
    {
        
        /// <summary>
        /// Shared by every instance of this accessor: it names the type that reflection searches,
        /// both for static fields and for controllers wrapped by AttachShadow.
        /// </summary>
        protected static PrivateType m_privateType;
        static UsersOrdersController_Accessor()
        {
            // Runs once, before the accessor is first used. The type is found from the assembly
            // display name and the full type name given as strings, so renaming or moving the
            // controller, or changing the assembly name or version, makes this lookup fail.
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Areas.Users.Controllers.UsersOrdersController");
        }
        /// <summary>
        /// Takes a PrivateObject already bound to a controller. The base accessor keeps it as
        /// m_privateObject, which every instance member below calls through.
        /// </summary>
        public UsersOrdersController_Accessor(PrivateObject privateObject) : 
                base(privateObject)
        {
        }
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        public static UsersOrdersController_Accessor AttachShadow(object target)
        {
            // Wraps an existing controller, pairing it with m_privateType so that member lookups
            // search UsersOrdersController. The accessor and the controller then share state, so
            // field writes made through the accessor change that same object.
            return new UsersOrdersController_Accessor(new PrivateObject(target, m_privateType));
        }
        [ShadowingAttribute("Index@0")]
        public System.Web.Mvc.ActionResult Index()
        {
            // Empty type and value arrays select the parameterless Index. Every forwarding method
            // uses this pattern, and keeps the two arrays index-for-index in the target's
            // parameter order.
            Type[] argTypes = new Type[0];
            object[] args = new object[0];
            return ((System.Web.Mvc.ActionResult)(this.m_privateObject.Invoke("Index", argTypes, args)));
        }
        [ShadowingAttribute("ListAddress@0")]
        public System.Web.Mvc.ActionResult ListAddress()
        {
            Type[] argTypes = new Type[0];
            object[] args = new object[0];
            return ((System.Web.Mvc.ActionResult)(this.m_privateObject.Invoke("ListAddress", argTypes, args)));
        }
        [ShadowingAttribute("AddAddress@0")]
        public System.Web.Mvc.ActionResult AddAddress()
        {
            // AddAddress has two overloads. The empty type array here picks the parameterless one,
            // while the AddAddress(AddressBook) wrapper below sends a single AddressBook type to
            // reach the other.
            Type[] argTypes = new Type[0];
            object[] args = new object[0];
            return ((System.Web.Mvc.ActionResult)(this.m_privateObject.Invoke("AddAddress", argTypes, args)));
        }
        [ShadowingAttribute("AddAddress@1")]
        public System.Web.Mvc.ActionResult AddAddress(MvcShop.Models.AddressBook addressBook)
        {
            Type[] argTypes = new Type[1];
            object[] args = new object[1];
            argTypes[0] = typeof(MvcShop.Models.AddressBook);
            args[0] = addressBook;
            return ((System.Web.Mvc.ActionResult)(this.m_privateObject.Invoke("AddAddress", argTypes, args)));
        }
        [ShadowingAttribute("EditAddress@1")]
        public System.Web.Mvc.ActionResult EditAddress(int id)
        {
            Type[] argTypes = new Type[1];
            object[] args = new object[1];
            // Both EditAddress wrappers carry the same EditAddress@1 tag, which holds only the
            // name and the parameter count. So the typeof(int) entry here, against
            // typeof(AddressBook) in the next wrapper, is what tells Invoke which overload to
            // call. For example, EditAddress(5) boxes 5 into args[0] and matches the int overload.
            argTypes[0] = typeof(int);
            args[0] = id;
            return ((System.Web.Mvc.ActionResult)(this.m_privateObject.Invoke("EditAddress", argTypes, args)));
        }
        [ShadowingAttribute("EditAddress@1")]
        public System.Web.Mvc.ActionResult EditAddress(MvcShop.Models.AddressBook addressBook)
        {
            Type[] argTypes = new Type[1];
            object[] args = new object[1];
            argTypes[0] = typeof(MvcShop.Models.AddressBook);
            args[0] = addressBook;
            return ((System.Web.Mvc.ActionResult)(this.m_privateObject.Invoke("EditAddress", argTypes, args)));
        }
        [ShadowingAttribute("DeleteAddress@1")]
        public System.Web.Mvc.ActionResult DeleteAddress(int id)
        {
            Type[] argTypes = new Type[1];
            object[] args = new object[1];
            argTypes[0] = typeof(int);
            args[0] = id;
            return ((System.Web.Mvc.ActionResult)(this.m_privateObject.Invoke("DeleteAddress", argTypes, args)));
        }
        [ShadowingAttribute("MyOrders@1")]
        public System.Web.Mvc.ActionResult MyOrders(int page)
        {
            Type[] argTypes = new Type[1];
            object[] args = new object[1];
            argTypes[0] = typeof(int);
            args[0] = page;
            return ((System.Web.Mvc.ActionResult)(this.m_privateObject.Invoke("MyOrders", argTypes, args)));
        }
        [ShadowingAttribute("AccountAmount@0")]
        public System.Web.Mvc.ActionResult AccountAmount()
        {
            Type[] argTypes = new Type[0];
            object[] args = new object[0];
            return ((System.Web.Mvc.ActionResult)(this.m_privateObject.Invoke("AccountAmount", argTypes, args)));
        }
        [ShadowingAttribute("OrdersInvalid@1")]
        public System.Web.Mvc.ActionResult OrdersInvalid(string billNo)
        {
            Type[] argTypes = new Type[1];
            object[] args = new object[1];
            // The lookup uses this declared string type, not the runtime value, so a null billNo
            // still resolves OrdersInvalid.
            argTypes[0] = typeof(string);
            args[0] = billNo;
            return ((System.Web.Mvc.ActionResult)(this.m_privateObject.Invoke("OrdersInvalid", argTypes, args)));
        }
        [ShadowingAttribute("OrdersPay@1")]
        public System.Web.Mvc.ActionResult OrdersPay(string billNo)
        {
            Type[] argTypes = new Type[1];
            object[] args = new object[1];
            argTypes[0] = typeof(string);
            args[0] = billNo;
            return ((System.Web.Mvc.ActionResult)(this.m_privateObject.Invoke("OrdersPay", argTypes, args)));
        }
        [ShadowingAttribute("MyAccount@1")]
        public System.Web.Mvc.ActionResult MyAccount(int page)
        {
            Type[] argTypes = new Type[1];
            object[] args = new object[1];
            argTypes[0] = typeof(int);
            args[0] = page;
            return ((System.Web.Mvc.ActionResult)(this.m_privateObject.Invoke("MyAccount", argTypes, args)));
        }
        /// <summary>
        /// Reads the public FUMData property by invoking its getter, get_FUMData.
        /// </summary>
        [ShadowingAttribute("FUMData")]
        public MvcShop.Models.ViewDataModels.FrontUserManageViewData FUMData
        {
            [ShadowingAttribute("get_FUMData@0")]
            get
            {
                Type[] argTypes = new Type[0];
                object[] args = new object[0];
                return ((MvcShop.Models.ViewDataModels.FrontUserManageViewData)(this.m_privateObject.Invoke("get_FUMData", argTypes, args)));
            }
        }
        [ShadowingAttribute("ValidateProvince@1")]
        public bool ValidateProvince(string Province)
        {
            Type[] argTypes = new Type[1];
            object[] args = new object[1];
            argTypes[0] = typeof(string);
            args[0] = Province;
            // Invoke returns object, so the result is unboxed to bool here.
            return ((bool)(this.m_privateObject.Invoke("ValidateProvince", argTypes, args)));
        }
        [ShadowingAttribute("_orderRepository")]
        public IOrderRepository<Orders> _orderRepository
        {
            get
            {
                // Reads the controller's private field directly, bypassing any logic the
                // controller applies when the field is set.
                object fieldValue = this.m_privateObject.GetField("_orderRepository");
                Type fieldType = typeof(IOrderRepository<Orders>);
                // The value is passed to the declared type's static AttachShadow for wrapping only
                // when that type derives from BaseShadow. Otherwise the stored object itself is
                // cast and returned, so the test sees the same repository instance the controller
                // uses.
                if (fieldType.IsSubclassOf(typeof(BaseShadow)))
                {
                    System.Reflection.MethodInfo attachMethod = fieldType.GetMethod("AttachShadow");
                    object[] attachArgs = new object[1];
                    attachArgs[0] = fieldValue;
                    fieldValue = attachMethod.Invoke(null, attachArgs);
                }
                return ((IOrderRepository<Orders>)(fieldValue));
            }
            set
            {
                // Overwrites the field on the live controller; this is how a test can put its own
                // repository in place before calling an action.
                this.m_privateObject.SetField("_orderRepository", value);
            }
        }
        [ShadowingAttribute("_oIRepository")]
        public IOrdersInfoRepository<OrdersInfo> _oIRepository
        {
            get
            {
                object fieldValue = this.m_privateObject.GetField("_oIRepository");
                Type fieldType = typeof(IOrdersInfoRepository<OrdersInfo>);
                if (fieldType.IsSubclassOf(typeof(BaseShadow)))
                {
                    System.Reflection.MethodInfo attachMethod = fieldType.GetMethod("AttachShadow");
                    object[] attachArgs = new object[1];
                    attachArgs[0] = fieldValue;
                    fieldValue = attachMethod.Invoke(null, attachArgs);
                }
                return ((IOrdersInfoRepository<OrdersInfo>)(fieldValue));
            }
            set
            {
                this.m_privateObject.SetField("_oIRepository", value);
            }
        }
        [ShadowingAttribute("_ordService")]
        public IOrdersService _ordService
        {
            get
            {
                // _ordService has no BaseShadow check, so the getter only casts the stored field
                // value.
                return ((IOrdersService)(this.m_privateObject.GetField("_ordService")));
            }
            set
            {
                this.m_privateObject.SetField("_ordService", value);
            }
        }
        [ShadowingAttribute("_aBRepository")]
        public IAddressBookRepository<AddressBook> _aBRepository
        {
            get
            {
                object fieldValue = this.m_privateObject.GetField("_aBRepository");
                Type fieldType = typeof(IAddressBookRepository<AddressBook>);
                if (fieldType.IsSubclassOf(typeof(BaseShadow)))
                {
                    System.Reflection.MethodInfo attachMethod = fieldType.GetMethod("AttachShadow");
                    object[] attachArgs = new object[1];
                    attachArgs[0] = fieldValue;
                    fieldValue = attachMethod.Invoke(null, attachArgs);
                }
                return ((IAddressBookRepository<AddressBook>)(fieldValue));
            }
            set
            {
                this.m_privateObject.SetField("_aBRepository", value);
            }
        }
        [ShadowingAttribute("_uARepository")]
        public IUserAmountRepository<UserAmount> _uARepository
        {
            get
            {
                // _uARepository has a getter only, so this accessor cannot replace the user amount
                // repository.
                object fieldValue = this.m_privateObject.GetField("_uARepository");
                Type fieldType = typeof(IUserAmountRepository<UserAmount>);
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
        [ShadowingAttribute("_uMData")]
        public MvcShop.Models.ViewDataModels.FrontUserManageViewData _uMData
        {
            get
            {
                // Returns the object held in _uMData, not a copy made by the accessor. The FUMData
                // property above goes through the controller's own getter instead.
                return ((MvcShop.Models.ViewDataModels.FrontUserManageViewData)(this.m_privateObject.GetField("_uMData")));
            }
            set
            {
                this.m_privateObject.SetField("_uMData", value);
            }
        }
        [ShadowingAttribute("_userName")]
        public string _userName
        {
            get
            {
                return ((string)(this.m_privateObject.GetField("_userName")));
            }
            set
            {
                // A test can set the user name here before calling an action that reads it.
                this.m_privateObject.SetField("_userName", value);
            }
        }
        [ShadowingAttribute("pageSize")]
        public static int pageSize
        {
            get
            {
                // pageSize is static on the controller, so it is read from the shared PrivateType
                // without any controller instance. No setter is provided.
                return ((int)(m_privateType.GetStaticField("pageSize")));
            }
        }
    }
}
