/*
 * Lets unit tests drive the admin help controller's actions and read or replace its private fields
 * through reflection. Each method packs its parameter types and values into parallel arrays and
 * hands them, with the member name, to the PrivateObject that wraps a real controller instance.
 * Fields go through GetField and SetField on that wrapper, and the static pageSize goes through
 * its PrivateType. A test first gets an accessor with AttachShadow or the constructor, may then
 * swap in repositories, service or cache through the field setters, and only after that invokes
 * actions, whose results come back cast to the declared return types.
 */
namespace MvcShop.MVC.Areas.Admin.Controllers {
    
    
    /// <summary>
    /// Shadow for the admin HelpManageController; all members go through reflection on the private
    /// object, so signatures here must mirror the controller's.
    /// </summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("MvcShop.MVC.Areas.Admin.Controllers.HelpManageController")]
    public class HelpManageController_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        
        /// <summary>
        /// Resolved once in the static constructor and shared by every accessor instance;
        /// AttachShadow and pageSize both depend on it.
        /// </summary>
        protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        
        static HelpManageController_Accessor() {
            // Both the assembly and full type name must match the compiled controller, including
            // the Areas.Admin namespace.
            m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Areas.Admin.Controllers.HelpManageController");
        }
        
        /// <summary>
        /// Wraps an already built PrivateObject; the base class keeps it as m_privateObject, which
        /// every instance member below calls through.
        /// </summary>
        public HelpManageController_Accessor(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
                base(a) {
        }
        
        /// <summary>
        /// Gives callers the wrapped controller type, for example to read statics, without needing
        /// an instance.
        /// </summary>
        public static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Builds the wrapper from an existing controller instance and the shared PrivateType, so
        /// the controller is created by the test and only wrapped here.
        /// </summary>
        public static HelpManageController_Accessor AttachShadow(object a) {
            return new HelpManageController_Accessor(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }
        
        /// <summary>
        /// The attribute text is the member name followed by its parameter count after '@'; here
        /// there is one parameter.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ManageHelper@1")]
        public global::System.Web.Mvc.ActionResult ManageHelper(global::System.Nullable<int> page) {
            global::System.Type[] types = new global::System.Type[1];
            object[] args = new object[1];
            // The explicit types array lets the lookup find the int? signature even when page is
            // null, since a boxed null Nullable<int> is a plain null with no runtime type.
            types[0] = typeof(global::System.Nullable<int>);
            args[0] = page;
            return ((global::System.Web.Mvc.ActionResult)(m_privateObject.Invoke("ManageHelper", types, args)));
        }
        
        /// <summary>
        /// AddHelper@0 and AddHelper@1 differ only in arity, so the empty types array is what picks
        /// the parameterless overload.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("AddHelper@0")]
        public global::System.Web.Mvc.ActionResult AddHelper() {
            global::System.Type[] types = new global::System.Type[0];
            object[] args = new object[0];
            return ((global::System.Web.Mvc.ActionResult)(m_privateObject.Invoke("AddHelper", types, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("AddHelper@1")]
        public global::System.Web.Mvc.ActionResult AddHelper(global::MvcShop.Models.Helper helper) {
            global::System.Type[] types = new global::System.Type[1];
            object[] args = new object[1];
            types[0] = typeof(global::MvcShop.Models.Helper);
            args[0] = helper;
            return ((global::System.Web.Mvc.ActionResult)(m_privateObject.Invoke("AddHelper", types, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("EditHelper@1")]
        public global::System.Web.Mvc.ActionResult EditHelper(int id) {
            global::System.Type[] types = new global::System.Type[1];
            object[] args = new object[1];
            // typeof(int), not the runtime type of the boxed value, is what makes Invoke choose
            // this overload over the Helper one.
            types[0] = typeof(int);
            args[0] = id;
            return ((global::System.Web.Mvc.ActionResult)(m_privateObject.Invoke("EditHelper", types, args)));
        }
        
        /// <summary>
        /// Shares the name and arity of EditHelper(int); only the Helper type in types[0] selects
        /// this overload.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("EditHelper@1")]
        public global::System.Web.Mvc.ActionResult EditHelper(global::MvcShop.Models.Helper helper) {
            global::System.Type[] types = new global::System.Type[1];
            object[] args = new object[1];
            types[0] = typeof(global::MvcShop.Models.Helper);
            args[0] = helper;
            return ((global::System.Web.Mvc.ActionResult)(m_privateObject.Invoke("EditHelper", types, args)));
        }
        
        /// <summary>
        /// Forwards the id unchanged; no range check happens in this accessor, so zero or negative
        /// ids reach the controller as given.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DeleteHelper@1")]
        public global::System.Web.Mvc.ActionResult DeleteHelper(int id) {
            global::System.Type[] types = new global::System.Type[1];
            object[] args = new object[1];
            types[0] = typeof(int);
            args[0] = id;
            return ((global::System.Web.Mvc.ActionResult)(m_privateObject.Invoke("DeleteHelper", types, args)));
        }
        
        /// <summary>
        /// Both arrays are empty; a null result passes the ActionResult cast unchanged, while any
        /// other returned type throws InvalidCastException.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ManageHC@0")]
        public global::System.Web.Mvc.ActionResult ManageHC() {
            global::System.Type[] types = new global::System.Type[0];
            object[] args = new object[0];
            return ((global::System.Web.Mvc.ActionResult)(m_privateObject.Invoke("ManageHC", types, args)));
        }
        
        /// <summary>
        /// types lists HelpCategory then int in the same order as args; swapping either array would
        /// look up a different or absent signature.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("AddHC@2")]
        public global::System.Web.Mvc.ActionResult AddHC(global::MvcShop.Models.HelpCategory hc, int Redirect) {
            global::System.Type[] types = new global::System.Type[2];
            object[] args = new object[2];
            types[0] = typeof(global::MvcShop.Models.HelpCategory);
            types[1] = typeof(int);
            args[0] = hc;
            // The int is boxed into the argument array; the parameter name Redirect is kept as the
            // target declares it.
            args[1] = Redirect;
            return ((global::System.Web.Mvc.ActionResult)(m_privateObject.Invoke("AddHC", types, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("EditHC@1")]
        public global::System.Web.Mvc.ActionResult EditHC(global::MvcShop.Models.HelpCategory hc) {
            global::System.Type[] types = new global::System.Type[1];
            object[] args = new object[1];
            types[0] = typeof(global::MvcShop.Models.HelpCategory);
            args[0] = hc;
            return ((global::System.Web.Mvc.ActionResult)(m_privateObject.Invoke("EditHC", types, args)));
        }
        
        /// <summary>
        /// Same pattern as DeleteHelper, but with a category id.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DeleteHC@1")]
        public global::System.Web.Mvc.ActionResult DeleteHC(int id) {
            global::System.Type[] types = new global::System.Type[1];
            object[] args = new object[1];
            types[0] = typeof(int);
            args[0] = id;
            return ((global::System.Web.Mvc.ActionResult)(m_privateObject.Invoke("DeleteHC", types, args)));
        }
        
        /// <summary>
        /// Returns a SelectList rather than an ActionResult, so the result is cast to SelectList; a
        /// null return stays null.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetCacheHC@0")]
        public global::System.Web.Mvc.SelectList GetCacheHC() {
            global::System.Type[] types = new global::System.Type[0];
            object[] args = new object[0];
            return ((global::System.Web.Mvc.SelectList)(m_privateObject.Invoke("GetCacheHC", types, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("HelperData")]
        public global::MvcShop.Models.ViewDataModels.HelperViewData HelperData {
            // The attribute names get_HelperData with no parameters, the method name under which
            // the runtime exposes a property getter.
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_HelperData@0")]
            get {
                global::System.Type[] types = new global::System.Type[0];
                object[] args = new object[0];
                // Calls the property getter through its accessor method name, so any logic in the
                // getter runs, unlike reading _helperData directly.
                return ((global::MvcShop.Models.ViewDataModels.HelperViewData)(m_privateObject.Invoke("get_HelperData", types, args)));
            }
        }
        
        /// <summary>
        /// Read and written as a raw field, so setting it runs no setter logic on the controller.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_helperData")]
        public global::MvcShop.Models.ViewDataModels.HelperViewData _helperData {
            get {
                // Reads the backing field with no getter logic, so it can be null where HelperData
                // would not be.
                return ((global::MvcShop.Models.ViewDataModels.HelperViewData)(m_privateObject.GetField("_helperData")));
            }
            set {
                m_privateObject.SetField("_helperData", value);
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_helperRepository")]
        public global::MvcShop.Models.Repositories.IHelperRepository<global::MvcShop.Models.Helper> _helperRepository {
            get {
                // Declared as an interface, so the AttachShadow branch never runs and the stored
                // repository is returned as it is.
                object fieldValue = m_privateObject.GetField("_helperRepository");
                // fieldType is the declared property type, not the runtime type of fieldValue, so
                // the check depends only on this declaration.
                global::System.Type fieldType = typeof(global::MvcShop.Models.Repositories.IHelperRepository<global::MvcShop.Models.Helper>);
                if (fieldType.IsSubclassOf(typeof(global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow))) {
                    global::System.Reflection.MethodInfo method = fieldType.GetMethod("AttachShadow");
                    object[] methodParams = new object[1];
                    methodParams[0] = fieldValue;
                    fieldValue = method.Invoke(null, methodParams);
                }
                return ((global::MvcShop.Models.Repositories.IHelperRepository<global::MvcShop.Models.Helper>)(fieldValue));
            }
            set {
                // The setter makes it possible to inject a test repository before invoking
                // actions.
                m_privateObject.SetField("_helperRepository", value);
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_hcRepository")]
        public global::MvcShop.Models.Repositories.IHelpCategoryRepository<global::MvcShop.Models.HelpCategory> _hcRepository {
            get {
                // As with _helperRepository, IsSubclassOf on an interface type is false, so
                // fieldValue is cast and returned directly; an unset field gives null.
                object fieldValue = m_privateObject.GetField("_hcRepository");
                global::System.Type fieldType = typeof(global::MvcShop.Models.Repositories.IHelpCategoryRepository<global::MvcShop.Models.HelpCategory>);
                if (fieldType.IsSubclassOf(typeof(global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow))) {
                    global::System.Reflection.MethodInfo method = fieldType.GetMethod("AttachShadow");
                    object[] methodParams = new object[1];
                    methodParams[0] = fieldValue;
                    fieldValue = method.Invoke(null, methodParams);
                }
                return ((global::MvcShop.Models.Repositories.IHelpCategoryRepository<global::MvcShop.Models.HelpCategory>)(fieldValue));
            }
            set {
                // Writes the field of the wrapped controller itself, so any other accessor
                // attached to the same controller instance sees the new repository too.
                m_privateObject.SetField("_hcRepository", value);
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_helperService")]
        public global::MvcShop.Models.Services.IHelperService _helperService {
            get {
                // Plain cast of the field value with no shadow check, unlike the repository
                // getters.
                return ((global::MvcShop.Models.Services.IHelperService)(m_privateObject.GetField("_helperService")));
            }
            set {
                // Setting the service replaces only this field; repositories set separately are
                // not passed on to it by this accessor.
                m_privateObject.SetField("_helperService", value);
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_msCache")]
        public global::MvcShop.Core.Architecture.Cache.IMsCache _msCache {
            get {
                return ((global::MvcShop.Core.Architecture.Cache.IMsCache)(m_privateObject.GetField("_msCache")));
            }
            set {
                // Stored on this controller instance only, so other controller instances keep
                // their own cache reference.
                m_privateObject.SetField("_msCache", value);
            }
        }
        
        /// <summary>
        /// Read-only here, with no setter. The value is fetched again through m_privateType on
        /// every access rather than held in the accessor.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("pageSize")]
        public static int pageSize {
            get {
                // Read from a static field, so the value is shared by all controller instances;
                // the cast assumes the field is an int.
                return ((int)(m_privateType.GetStaticField("pageSize")));
            }
        }
    }
}
