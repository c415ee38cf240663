/*
 * Lets tests call the non-public actions of RemarkManageController in the MvcShop.MVC assembly and
 * read or write its private fields, using the MSTest PrivateType and PrivateObject reflection
 * wrappers. The static constructor resolves the target type once by assembly and type name. Each
 * instance wraps a PrivateObject, either one passed in or one built by AttachShadow around an
 * existing controller. Every action method fills parallel arrays of parameter types and boxed
 * arguments and hands them to Invoke, which finds the member by name and signature and returns its
 * result cast to ActionResult. Instance fields go through GetField and SetField on that wrapped
 * object, while the static pageSize goes through the PrivateType.
 */
namespace MvcShop.MVC.Areas.Admin.Controllers {
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System.Web.Mvc;
    using MvcShop.Models;
    using MvcShop.Models.ViewDataModels;
    using MvcShop.Models.Repositories;
    using MvcShop.Models.Services;
    
    
    [ShadowingAttribute("MvcShop.MVC.Areas.Admin.Controllers.RemarkManageController")]
    public class RemarkManageController_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        
        /// <summary>
        /// Shared by every instance and static member. The static constructor sets it before any
        /// member of this class runs, so AttachShadow, ShadowedType and pageSize can rely on it
        /// being set.
        /// </summary>
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        
        static RemarkManageController_Accessor() {
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Areas.Admin.Controllers.RemarkManageController");
        }
        
        /// <summary>
        /// All instance members below reach the controller through the base class's
        /// m_privateObject, which is this wrapper.
        /// </summary>
        public RemarkManageController_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        public static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Wraps a controller the test has already built, checked against m_privateType, so its
        /// private members can be reached through the returned accessor.
        /// </summary>
        public static RemarkManageController_Accessor AttachShadow(object target) {
            return new RemarkManageController_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(target, m_privateType));
        }
        
        [ShadowingAttribute("ManageRemark@1")]
        public System.Web.Mvc.ActionResult ManageRemark(int page) {
            // The suffix in the attribute, "@1" here, "@4" for SearchRemark and "@0" for the
            // getter, matches the length of these arrays.
            System.Type[] parameterTypes = new System.Type[1];
            object[] args = new object[1];
            parameterTypes[0] = typeof(int);
            // A value-type argument is boxed into the object array; the int entry in
            // parameterTypes is what lets Invoke match the int overload.
            args[0] = page;
            // Invoke returns object. A null result stays null through the cast, while a
            // non-ActionResult value would throw InvalidCastException.
            return ((System.Web.Mvc.ActionResult)(m_privateObject.Invoke("ManageRemark", parameterTypes, args)));
        }
        
        [ShadowingAttribute("ListRemark@1")]
        public System.Web.Mvc.ActionResult ListRemark(int page) {
            // Same one-int call shape as ManageRemark. Only the method name given to Invoke
            // differs.
            System.Type[] parameterTypes = new System.Type[1];
            object[] args = new object[1];
            parameterTypes[0] = typeof(int);
            args[0] = page;
            return ((System.Web.Mvc.ActionResult)(m_privateObject.Invoke("ListRemark", parameterTypes, args)));
        }
        
        /// <summary>
        /// The four types must stay in the hidden method's order (int, string, string, int), since
        /// both ints and both strings would swap places unnoticed.
        /// </summary>
        [ShadowingAttribute("SearchRemark@4")]
        public System.Web.Mvc.ActionResult SearchRemark(int page, string keyWord, string kType, int remarkType) {
            // For SearchRemark(2, "phone", "name", 1) the arrays become {int, string, string, int}
            // and {2, "phone", "name", 1}. A null keyWord is still allowed, because the type
            // array, not the argument, drives the lookup.
            System.Type[] parameterTypes = new System.Type[4];
            object[] args = new object[4];
            parameterTypes[0] = typeof(int);
            parameterTypes[1] = typeof(string);
            parameterTypes[2] = typeof(string);
            parameterTypes[3] = typeof(int);
            args[0] = page;
            args[1] = keyWord;
            args[2] = kType;
            args[3] = remarkType;
            return ((System.Web.Mvc.ActionResult)(m_privateObject.Invoke("SearchRemark", parameterTypes, args)));
        }
        
        /// <summary>
        /// Both AddRemark accessors carry "AddRemark@1". The Type in parameterTypes, int here and
        /// Remark below, picks the overload.
        /// </summary>
        [ShadowingAttribute("AddRemark@1")]
        public System.Web.Mvc.ActionResult AddRemark(int id) {
            System.Type[] parameterTypes = new System.Type[1];
            object[] args = new object[1];
            parameterTypes[0] = typeof(int);
            args[0] = id;
            return ((System.Web.Mvc.ActionResult)(m_privateObject.Invoke("AddRemark", parameterTypes, args)));
        }
        
        [ShadowingAttribute("AddRemark@1")]
        public System.Web.Mvc.ActionResult AddRemark(MvcShop.Models.Remark remark) {
            System.Type[] parameterTypes = new System.Type[1];
            object[] args = new object[1];
            parameterTypes[0] = typeof(MvcShop.Models.Remark);
            // remark may be null here. The Remark entry in parameterTypes still selects the right
            // overload.
            args[0] = remark;
            return ((System.Web.Mvc.ActionResult)(m_privateObject.Invoke("AddRemark", parameterTypes, args)));
        }
        
        /// <summary>
        /// Edit(int) and Edit(Remark) are also separated only by the parameter type passed to
        /// Invoke.
        /// </summary>
        [ShadowingAttribute("Edit@1")]
        public System.Web.Mvc.ActionResult Edit(int id) {
            System.Type[] parameterTypes = new System.Type[1];
            object[] args = new object[1];
            parameterTypes[0] = typeof(int);
            args[0] = id;
            return ((System.Web.Mvc.ActionResult)(m_privateObject.Invoke("Edit", parameterTypes, args)));
        }
        
        [ShadowingAttribute("Edit@1")]
        public System.Web.Mvc.ActionResult Edit(MvcShop.Models.Remark remark) {
            System.Type[] parameterTypes = new System.Type[1];
            object[] args = new object[1];
            parameterTypes[0] = typeof(MvcShop.Models.Remark);
            // As with AddRemark, a null remark still reaches the Remark overload, because the
            // lookup goes by parameterTypes.
            args[0] = remark;
            return ((System.Web.Mvc.ActionResult)(m_privateObject.Invoke("Edit", parameterTypes, args)));
        }
        
        [ShadowingAttribute("Delete@1")]
        public System.Web.Mvc.ActionResult Delete(int id) {
            System.Type[] parameterTypes = new System.Type[1];
            object[] args = new object[1];
            parameterTypes[0] = typeof(int);
            args[0] = id;
            return ((System.Web.Mvc.ActionResult)(m_privateObject.Invoke("Delete", parameterTypes, args)));
        }
        
        /// <summary>
        /// Goes through the get_ProductsData getter, unlike _productsData below, which reads the
        /// field with no getter logic.
        /// </summary>
        [ShadowingAttribute("ProductsData")]
        public MvcShop.Models.ViewDataModels.ProductsViewData ProductsData {
            [ShadowingAttribute("get_ProductsData@0")]
            get {
                // Empty arrays select the parameterless method. A property getter is reached as
                // the method named get_ followed by the property name.
                System.Type[] parameterTypes = new System.Type[0];
                object[] args = new object[0];
                return ((MvcShop.Models.ViewDataModels.ProductsViewData)(m_privateObject.Invoke("get_ProductsData", parameterTypes, args)));
            }
        }
        
        [ShadowingAttribute("_remarkRepository")]
        public MvcShop.Models.Repositories.IRemarkRepository<MvcShop.Models.Remark> _remarkRepository {
            get {
                // GetField returns the field's current value as object. A null field gives null,
                // and the cast below returns null.
                object value = m_privateObject.GetField("_remarkRepository");
                System.Type fieldType = typeof(MvcShop.Models.Repositories.IRemarkRepository<MvcShop.Models.Remark>);
                // Always false for an interface type such as IRemarkRepository, so the field value
                // comes back as stored.
                if(fieldType.IsSubclassOf(typeof(Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow))) {
                    // This branch is taken only when the declared field type is itself a shadow
                    // class. The raw value is then wrapped through that class's static
                    // AttachShadow before it is returned.
                    System.Reflection.MethodInfo m = fieldType.GetMethod("AttachShadow");
                    object[] parms = new object[1];
                    parms[0] = value;
                    value = m.Invoke(null, parms);
                }
                return ((MvcShop.Models.Repositories.IRemarkRepository<MvcShop.Models.Remark>)(value));
            }
            set {
                // Writes into the wrapped controller's own field, so later Invoke calls on the
                // same object see the new value.
                m_privateObject.SetField("_remarkRepository", value);
            }
        }
        
        [ShadowingAttribute("_productRepository")]
        public MvcShop.Models.Repositories.IProductRepository<MvcShop.Models.Product> _productRepository {
            get {
                object value = m_privateObject.GetField("_productRepository");
                System.Type fieldType = typeof(MvcShop.Models.Repositories.IProductRepository<MvcShop.Models.Product>);
                // Same check as for _remarkRepository, and also false for this interface type, so
                // the value is returned unwrapped.
                if(fieldType.IsSubclassOf(typeof(Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow))) {
                    System.Reflection.MethodInfo m = fieldType.GetMethod("AttachShadow");
                    object[] parms = new object[1];
                    parms[0] = value;
                    value = m.Invoke(null, parms);
                }
                return ((MvcShop.Models.Repositories.IProductRepository<MvcShop.Models.Product>)(value));
            }
            set {
                m_privateObject.SetField("_productRepository", value);
            }
        }
        
        [ShadowingAttribute("_productsService")]
        public MvcShop.Models.Services.IProductsService _productsService {
            get {
                // Unlike the two repository fields, there is no shadow-wrapping check here. The
                // stored value is cast directly and may be null.
                return ((MvcShop.Models.Services.IProductsService)(m_privateObject.GetField("_productsService")));
            }
            set {
                m_privateObject.SetField("_productsService", value);
            }
        }
        
        [ShadowingAttribute("_productsData")]
        public MvcShop.Models.ViewDataModels.ProductsViewData _productsData {
            get {
                return ((MvcShop.Models.ViewDataModels.ProductsViewData)(m_privateObject.GetField("_productsData")));
            }
            set {
                m_privateObject.SetField("_productsData", value);
            }
        }
        
        /// <summary>
        /// A static field read through the PrivateType. No setter is exposed, so tests cannot
        /// change the page size through here.
        /// </summary>
        [ShadowingAttribute("pageSize")]
        public static int pageSize {
            get {
                // GetStaticField returns the value boxed as object. The unboxing cast succeeds
                // only if the field's runtime type is exactly int.
                return ((int)(m_privateType.GetStaticField("pageSize")));
            }
        }
    }
}
