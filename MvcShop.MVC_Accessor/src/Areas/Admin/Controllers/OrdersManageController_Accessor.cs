/*
 * Exposes the admin order controller's non-public actions, fields and static page size to unit
 * tests by forwarding each call through MSTest reflection helpers. A static constructor resolves
 * the controller type once, and each instance wraps one controller object in the PrivateObject
 * held by BaseShadow. Every action method packs its arguments and their declared types into
 * parallel arrays, invokes the member by name and casts the result back to ActionResult. Field
 * properties read and write the controller's private state directly, so a test can inject
 * repositories before calling an action and inspect view data afterwards.
 */
namespace MvcShop.MVC.Areas.Admin.Controllers
{
    using System;
    using System.Web.Mvc;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using MvcShop.MVC;
    using MvcShop.MVC.Areas.Admin.Controllers;
    using MvcShop.Models;
    using MvcShop.Models.Repositories;
    using MvcShop.Models.ViewDataModels;
    
    
    /// <summary>
    /// The attribute records the full name of the controller type this class stands in for,
    /// matching the type name passed to PrivateType below.
    /// </summary>
    [ShadowingAttribute(@"MvcShop.MVC.Areas.Admin.Controllers.OrdersManageController")]
    public class OrdersManageController_Accessor : BaseShadow {

        /// <summary>
        /// Shared by all instances because it describes the controller type, not a particular
        /// controller object, and it is set once in the static constructor.
        /// </summary>
        protected static PrivateType m_privateType;
        
        /// <summary>
        /// Runs once before the class is first used; if the named assembly or type cannot be
        /// resolved, the failure surfaces as a TypeInitializationException on that first use.
        /// </summary>
        static OrdersManageController_Accessor() {
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Areas.Admin.Controllers.OrdersManageController");
        }
        
        /// <summary>
        /// The PrivateObject must already wrap a controller instance; every forwarded member call
        /// and field access goes to that object.
        /// </summary>
        public OrdersManageController_Accessor(PrivateObject target) : 
                base(target) {
        }
        
        /// <summary>
        /// Gives tests the resolved controller type so they can reach static members without
        /// creating a controller.
        /// </summary>
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Wraps an existing controller in a PrivateObject bound to the shadowed type, so that name
        /// lookups run against the controller's declared members and not just the runtime type's
        /// public surface.
        /// </summary>
        public static OrdersManageController_Accessor AttachShadow(object target) {
            return new OrdersManageController_Accessor(new PrivateObject(target, m_privateType));
        }
        
        /// <summary>
        /// Both ManageOrder overloads carry the same shadow label, so only the parameter type array
        /// tells Invoke which one to call: typeof(int) here selects the paging overload.
        /// </summary>
        [ShadowingAttribute(@"ManageOrder@1")]
        public ActionResult ManageOrder(int page) {
            // Sized to the parameter count; an array of the wrong length or types would match no
            // overload and the call would fail at runtime.
            Type[] parameterTypes = new Type[1];
            object[] args = new object[1];
            parameterTypes[0] = typeof(int);
            args[0] = page;
            // The cast throws InvalidCastException if the target method returns something other
            // than an ActionResult.
            return ((ActionResult)(m_privateObject.Invoke("ManageOrder", parameterTypes, args)));
        }
        
        /// <summary>
        /// Passing typeof(string) steers Invoke to the billNo overload; a null billNo still
        /// resolves because the type is given explicitly, not inferred from the value.
        /// </summary>
        [ShadowingAttribute(@"ManageOrder@1")]
        public ActionResult ManageOrder(string billNo) {
            Type[] parameterTypes = new Type[1];
            object[] args = new object[1];
            parameterTypes[0] = typeof(string);
            args[0] = billNo;
            return ((ActionResult)(m_privateObject.Invoke("ManageOrder", parameterTypes, args)));
        }
        
        /// <summary>
        /// Type order must follow the target signature: int first, then string, for example page 2
        /// and keyword "abc" become types {int, string} and args {2, "abc"}.
        /// </summary>
        [ShadowingAttribute(@"AuditOrder@2")]
        public ActionResult AuditOrder(int page, string keyWord) {
            Type[] parameterTypes = new Type[2];
            object[] args = new object[2];
            parameterTypes[0] = typeof(int);
            parameterTypes[1] = typeof(string);
            args[0] = page;
            args[1] = keyWord;
            return ((ActionResult)(m_privateObject.Invoke("AuditOrder", parameterTypes, args)));
        }
        
        /// <summary>
        /// Empty type and argument arrays select the parameterless overload.
        /// </summary>
        [ShadowingAttribute(@"Deliver@0")]
        public ActionResult Deliver() {
            Type[] parameterTypes = new Type[0];
            object[] args = new object[0];
            return ((ActionResult)(m_privateObject.Invoke("Deliver", parameterTypes, args)));
        }
        
        [ShadowingAttribute(@"AddDeliver@0")]
        public ActionResult AddDeliver() {
            Type[] parameterTypes = new Type[0];
            object[] args = new object[0];
            return ((ActionResult)(m_privateObject.Invoke("AddDeliver", parameterTypes, args)));
        }
        
        /// <summary>
        /// Same name as the parameterless AddDeliver above; the single Deliver entry in the type
        /// array selects this overload.
        /// </summary>
        [ShadowingAttribute(@"AddDeliver@1")]
        public ActionResult AddDeliver(Deliver deliver) {
            Type[] parameterTypes = new Type[1];
            object[] args = new object[1];
            parameterTypes[0] = typeof(Deliver);
            args[0] = deliver;
            return ((ActionResult)(m_privateObject.Invoke("AddDeliver", parameterTypes, args)));
        }
        
        [ShadowingAttribute(@"Edit@1")]
        public ActionResult Edit(int id) {
            Type[] parameterTypes = new Type[1];
            object[] args = new object[1];
            parameterTypes[0] = typeof(int);
            args[0] = id;
            return ((ActionResult)(m_privateObject.Invoke("Edit", parameterTypes, args)));
        }
        
        /// <summary>
        /// Shares the Edit@1 label with the int overload; typeof(Deliver) distinguishes it.
        /// </summary>
        [ShadowingAttribute(@"Edit@1")]
        public ActionResult Edit(Deliver deliver) {
            Type[] parameterTypes = new Type[1];
            object[] args = new object[1];
            parameterTypes[0] = typeof(Deliver);
            args[0] = deliver;
            return ((ActionResult)(m_privateObject.Invoke("Edit", parameterTypes, args)));
        }
        
        [ShadowingAttribute(@"DeleteDeliver@1")]
        public ActionResult DeleteDeliver(int id) {
            Type[] parameterTypes = new Type[1];
            object[] args = new object[1];
            parameterTypes[0] = typeof(int);
            args[0] = id;
            return ((ActionResult)(m_privateObject.Invoke("DeleteDeliver", parameterTypes, args)));
        }
        
        /// <summary>
        /// Both parameters are strings and are passed in signature order, billNo then headle.
        /// </summary>
        [ShadowingAttribute(@"HandleOrder@2")]
        public ActionResult HandleOrder(string billNo, string headle) {
            Type[] parameterTypes = new Type[2];
            object[] args = new object[2];
            parameterTypes[0] = typeof(string);
            parameterTypes[1] = typeof(string);
            args[0] = billNo;
            args[1] = headle;
            return ((ActionResult)(m_privateObject.Invoke("HandleOrder", parameterTypes, args)));
        }
        
        [ShadowingAttribute(@"Details@1")]
        public ActionResult Details(string billNo) {
            Type[] parameterTypes = new Type[1];
            object[] args = new object[1];
            parameterTypes[0] = typeof(string);
            args[0] = billNo;
            return ((ActionResult)(m_privateObject.Invoke("Details", parameterTypes, args)));
        }
        
        [ShadowingAttribute(@"Delete@1")]
        public ActionResult Delete(string billNo) {
            Type[] parameterTypes = new Type[1];
            object[] args = new object[1];
            parameterTypes[0] = typeof(string);
            args[0] = billNo;
            return ((ActionResult)(m_privateObject.Invoke("Delete", parameterTypes, args)));
        }
        
        [ShadowingAttribute(@"Invalid@1")]
        public ActionResult Invalid(string billNo) {
            Type[] parameterTypes = new Type[1];
            object[] args = new object[1];
            parameterTypes[0] = typeof(string);
            args[0] = billNo;
            return ((ActionResult)(m_privateObject.Invoke("Invalid", parameterTypes, args)));
        }
        
        /// <summary>
        /// Calls the property's get accessor as a method, so any logic inside the getter runs,
        /// unlike _ordersView below, which reads the backing field directly.
        /// </summary>
        [ShadowingAttribute(@"OrdersData")]
        public OrdersViewData OrdersData {
            [ShadowingAttribute(@"get_OrdersData@0")]
            get {
                Type[] parameterTypes = new Type[0];
                object[] args = new object[0];
                return ((OrdersViewData)(m_privateObject.Invoke("get_OrdersData", parameterTypes, args)));
            }
        }
        
        /// <summary>
        /// Returns the repository object currently stored in the controller's private field, cast
        /// to its interface type.
        /// </summary>
        [ShadowingAttribute(@"_orderRepository")]
        public IOrderRepository<Orders> _orderRepository {
            get {
                object field = m_privateObject.GetField("_orderRepository");
                Type fieldType = typeof(IOrderRepository<Orders>);
                if (fieldType.IsSubclassOf(typeof(BaseShadow))) {
                    System.Reflection.MethodInfo attachShadow = fieldType.GetMethod("AttachShadow");
                    object[] attachArgs = new object[1];
                    attachArgs[0] = field;
                    field = attachShadow.Invoke(null, attachArgs);
                }
                return ((IOrderRepository<Orders>)(field));
            }
            // Writes straight into the controller's field, letting a test substitute a fake
            // repository before invoking an action.
            set {
                m_privateObject.SetField("_orderRepository", value);
            }
        }
        
        [ShadowingAttribute(@"_deliverRepository")]
        public IDeliverRepository<Deliver> _deliverRepository {
            get {
                object field = m_privateObject.GetField("_deliverRepository");
                Type fieldType = typeof(IDeliverRepository<Deliver>);
                if (fieldType.IsSubclassOf(typeof(BaseShadow))) {
                    System.Reflection.MethodInfo attachShadow = fieldType.GetMethod("AttachShadow");
                    object[] attachArgs = new object[1];
                    attachArgs[0] = field;
                    field = attachShadow.Invoke(null, attachArgs);
                }
                return ((IDeliverRepository<Deliver>)(field));
            }
            set {
                m_privateObject.SetField("_deliverRepository", value);
            }
        }
        
        /// <summary>
        /// Raw field access with no getter logic; null comes back as null.
        /// </summary>
        [ShadowingAttribute(@"_ordersView")]
        public OrdersViewData _ordersView {
            get {
                return ((OrdersViewData)(m_privateObject.GetField("_ordersView")));
            }
            set {
                m_privateObject.SetField("_ordersView", value);
            }
        }
        
        /// <summary>
        /// Static, so it reads through the PrivateType without needing a controller instance; the
        /// unboxing cast requires the field to hold an int.
        /// </summary>
        [ShadowingAttribute(@"pageSize")]
        public static int pageSize {
            get {
                return ((int)(m_privateType.GetStaticField("pageSize")));
            }
        }
    }
}
