/*
 * Gives test code typed access to the non-public members of the admin UsersManageController by
 * forwarding every call through reflection. The static constructor resolves the target type once
 * by assembly-qualified name. AttachShadow then wraps an existing controller in a PrivateObject,
 * which the instance members use for Invoke and GetField; static members go through the shared
 * PrivateType. Each method packs parameter types and arguments into parallel arrays of equal
 * length and casts the returned object to its declared result type.
 */
namespace MvcShop.MVC.Areas.Admin.Controllers {
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    [ShadowingAttribute("MvcShop.MVC.Areas.Admin.Controllers.UsersManageController")]
    public class UsersManageController_Accessor : BaseShadow {
        
        protected static PrivateType m_privateType;
        
        static UsersManageController_Accessor() {
            // Runs once before any member of this class is used; if the assembly or type name
            // cannot be resolved, the failure surfaces as a TypeInitializationException on first
            // use.
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Areas.Admin.Controllers.UsersManageController");
        }
        
        public UsersManageController_Accessor(PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        public static UsersManageController_Accessor AttachShadow(object target) {
            // Wraps an existing controller so its private members can be reached; later calls act
            // on that same instance.
            return new UsersManageController_Accessor(new PrivateObject(target, m_privateType));
        }
        
        [ShadowingAttribute("Index@1")]
        public System.Web.Mvc.ActionResult Index(System.Nullable<int> index) {
            // The types array is what picks the overload: a null Nullable<int> boxes to a null
            // argument that carries no type, so the lookup cannot rely on args alone.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(System.Nullable<int>);
            args[0] = index;
            return ((System.Web.Mvc.ActionResult)(m_privateObject.Invoke("Index", types, args)));
        }
        
        [ShadowingAttribute("Details@1")]
        public System.Web.Mvc.ViewResult Details(System.Guid id) {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(System.Guid);
            args[0] = id;
            return ((System.Web.Mvc.ViewResult)(m_privateObject.Invoke("Details", types, args)));
        }
        
        [ShadowingAttribute("Details@3")]
        public System.Web.Mvc.RedirectToRouteResult Details(System.Guid id, string email, string comment) {
            // A three-entry types array of Guid, string, string selects this Details overload over
            // the single-Guid one, even when email or comment is null.
            Type[] types = new Type[3];
            object[] args = new object[3];
            types[0] = typeof(System.Guid);
            types[1] = typeof(string);
            types[2] = typeof(string);
            args[0] = id;
            args[1] = email;
            args[2] = comment;
            return ((System.Web.Mvc.RedirectToRouteResult)(m_privateObject.Invoke("Details", types, args)));
        }
        
        [ShadowingAttribute("ChangeApproval@2")]
        public System.Web.Mvc.RedirectToRouteResult ChangeApproval(System.Guid id, bool isApproved) {
            Type[] types = new Type[2];
            object[] args = new object[2];
            types[0] = typeof(System.Guid);
            types[1] = typeof(bool);
            args[0] = id;
            args[1] = isApproved;
            // A returned object that is not a RedirectToRouteResult throws InvalidCastException
            // here rather than being passed back.
            return ((System.Web.Mvc.RedirectToRouteResult)(m_privateObject.Invoke("ChangeApproval", types, args)));
        }
        
        [ShadowingAttribute("DeleteUser@1")]
        public System.Web.Mvc.RedirectToRouteResult DeleteUser(System.Guid id) {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(System.Guid);
            args[0] = id;
            return ((System.Web.Mvc.RedirectToRouteResult)(m_privateObject.Invoke("DeleteUser", types, args)));
        }
        
        [ShadowingAttribute("FindUser@3")]
        public System.Web.Mvc.ActionResult FindUser(System.Nullable<int> index, string userName, string email) {
            Type[] types = new Type[3];
            object[] args = new object[3];
            types[0] = typeof(System.Nullable<int>);
            types[1] = typeof(string);
            types[2] = typeof(string);
            args[0] = index;
            args[1] = userName;
            args[2] = email;
            return ((System.Web.Mvc.ActionResult)(m_privateObject.Invoke("FindUser", types, args)));
        }
        
        [ShadowingAttribute("_userService")]
        public MvcMembership.IUserService _userService {
            get {
                // Reads the controller's private field by name; the value is returned as stored,
                // with no accessor wrapping.
                return ((MvcMembership.IUserService)(m_privateObject.GetField("_userService")));
            }
        }
        
        [ShadowingAttribute("PageSize")]
        public static int PageSize {
            get {
                // Static field, so it is read through the PrivateType and needs no attached
                // instance; the unboxing cast requires the stored value to be exactly an int.
                return ((int)(m_privateType.GetStaticField("PageSize")));
            }
        }
    }
}
