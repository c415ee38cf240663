/*
 * Wraps an instance of the Users-area UsersAccountController so tests can reach its non-public
 * members through MSTest's PrivateObject and PrivateType. The static constructor resolves the
 * target type once into m_privateType, which all instances, ShadowedType and AttachShadow share.
 * Each method or property shadow packs its arguments into a Type[] and an object[] and hands them
 * to the inherited m_privateObject, which calls the member of that name on the wrapped controller
 * by reflection. Field shadows read or write the named field directly, so no controller code runs
 * when they are used.
 */
namespace MvcShop.MVC.Areas.Users.Controllers
{
    using System;
    using System.Reflection;
    using System.Web.Mvc;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    ///UsersAccountController_Accessor 帮助程序类
    /// </summary>
    [ShadowingAttribute("MvcShop.MVC.Areas.Users.Controllers.UsersAccountController")]
    public class UsersAccountController_Accessor : MvcShop.MVC.Controllers.BaseController_Accessor
    {
        
        /// <summary>
        /// Static, so one resolved type serves every shadow of this class. It is set by the static
        /// constructor, which runs before any instance or static member is used.
        /// </summary>
        protected static PrivateType m_privateType;
        
        /// <summary>
        ///初始化 UsersAccountController_Accessor 类的静态成员
        /// </summary>
        static UsersAccountController_Accessor()
        {
            // PrivateType resolves the controller by assembly display name and full type name. If
            // that constructor throws here, the type initializer fails and every later use of this
            // class throws TypeInitializationException.
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Areas.Users.Controllers.UsersAccountController");
        }

        /// <summary>
        ///初始化 UsersAccountController_Accessor 类的新实例
        /// </summary>
        public UsersAccountController_Accessor(PrivateObject a) : 
                base(a)
        {
        }
        
        /// <summary>
        ///获取 UsersAccountController_Accessor 正在被访问的类的类型
        /// </summary>
        public static PrivateType ShadowedType
        {
            get
            {
                // Exposes the shared PrivateType so a test can reach static members of the
                // controller without holding an instance.
                return m_privateType;
            }
        }
        
        /// <summary>
        /// 使用指定的自动隐藏值初始化 UsersAccountController_Accessor 的新实例
        /// </summary>
        public static UsersAccountController_Accessor AttachShadow(object a)
        {
            // Wraps a controller the test already holds instead of creating one. Field getters in
            // these shadow classes look up a static method with this exact name when a field's
            // declared type derives from BaseShadow.
            return new UsersAccountController_Accessor(new PrivateObject(a, m_privateType));
        }
        
        /// <summary>
        ///FormsService 的隐藏
        ///</summary>
        [ShadowingAttribute("FormsService")]
        public MvcShop.Models.Services.IFormsAuthenticationService FormsService
        {
            // Properties are reached through their getter methods, so the name passed to Invoke is
            // get_FormsService rather than FormsService. The @0 in the attribute matches the
            // getter's zero parameters, as the @ suffixes on the method shadows below match their
            // parameter counts.
            [ShadowingAttribute("get_FormsService@0")]
            get
            {
                // Arrange argument types
                Type[] argTypes = new Type[0];
                // Empty arrays tell Invoke to look for a getter that takes no parameters.
                object[] args = new object[0];
                
                // Invoke
                return ((MvcShop.Models.Services.IFormsAuthenticationService)(m_privateObject.Invoke("get_FormsService", argTypes, args)));
            }
        }
        
        /// <summary>
        ///MembershipService 的隐藏
        ///</summary>
        [ShadowingAttribute("MembershipService")]
        public MvcShop.Models.Services.IMembershipService MembershipService
        {
            [ShadowingAttribute("get_MembershipService@0")]
            get
            {
                // Arrange argument types
                Type[] argTypes = new Type[0];
                object[] args = new object[0];
                
                // Invoke
                return ((MvcShop.Models.Services.IMembershipService)(m_privateObject.Invoke("get_MembershipService", argTypes, args)));
            }
        }
        
        /// <summary>
        ///EditUserInfo 的隐藏
        ///</summary>
        [ShadowingAttribute("EditUserInfo@0")]
        public ActionResult EditUserInfo()
        {
            // Arrange argument types
            Type[] argTypes = new Type[0];
            // Zero argument types select the parameterless EditUserInfo overload rather than the
            // two-argument overload below.
            object[] args = new object[0];
            
            // Invoke
            return ((ActionResult)(m_privateObject.Invoke("EditUserInfo", argTypes, args)));
        }
        
        /// <summary>
        ///EditUserInfo 的隐藏
        ///</summary>
        [ShadowingAttribute("EditUserInfo@2")]
        public ActionResult EditUserInfo(MvcShop.Models.UserInfo userInfo, int UserInfoId)
        {
            // Arrange argument types
            Type[] argTypes = new Type[2];
            // Listing the argument types lets Invoke choose this overload even when userInfo is
            // null, since a null value carries no type. For example, EditUserInfo(null, 5) still
            // resolves to the (UserInfo, int) method.
            object[] args = new object[2];
            argTypes[0] = typeof(MvcShop.Models.UserInfo);
            argTypes[1] = typeof(int);
            args[0] = userInfo;
            // UserInfoId is boxed into the object array, and reflection unboxes it back to int for
            // the call.
            args[1] = UserInfoId;
            
            // Invoke
            return ((ActionResult)(m_privateObject.Invoke("EditUserInfo", argTypes, args)));
        }
        
        /// <summary>
        ///ChangePassword 的隐藏
        ///</summary>
        [ShadowingAttribute("ChangePassword@0")]
        public ActionResult ChangePassword()
        {
            // Arrange argument types
            Type[] argTypes = new Type[0];
            // Empty arrays select the parameterless ChangePassword, not the overload that takes a
            // ChangePasswordModel.
            object[] args = new object[0];
            
            // Invoke
            return ((ActionResult)(m_privateObject.Invoke("ChangePassword", argTypes, args)));
        }
        
        /// <summary>
        ///ChangePassword 的隐藏
        ///</summary>
        [ShadowingAttribute("ChangePassword@1")]
        public ActionResult ChangePassword(MvcShop.Models.ChangePasswordModel model)
        {
            // Arrange argument types
            Type[] argTypes = new Type[1];
            object[] args = new object[1];
            // typeof(ChangePasswordModel) fixes the overload even when model is null.
            argTypes[0] = typeof(MvcShop.Models.ChangePasswordModel);
            args[0] = model;
            
            // Invoke
            return ((ActionResult)(m_privateObject.Invoke("ChangePassword", argTypes, args)));
        }
        
        /// <summary>
        ///SetToken 的隐藏
        ///</summary>
        [ShadowingAttribute("SetToken@0")]
        public void SetToken()
        {
            // Arrange argument types
            Type[] argTypes = new Type[0];
            // SetToken returns nothing, so the result of Invoke is not used.
            object[] args = new object[0];
            
            // Invoke
            m_privateObject.Invoke("SetToken", argTypes, args);
        }
        
        /// <summary>
        ///_userRepository 字段的隐藏
        ///</summary>
        [ShadowingAttribute("_userRepository")]
        public MvcShop.Models.Repositories.IUserRepository<MvcShop.Models.User> _userRepository
        {
            get
            {
                // Reads the private field by name from the wrapped controller. The value comes
                // back typed as object.
                object field = m_privateObject.GetField("_userRepository");
                Type fieldType = typeof(MvcShop.Models.Repositories.IUserRepository<MvcShop.Models.User>);
                // When the declared field type derives from BaseShadow, the raw value is wrapped
                // by that type's static AttachShadow. Otherwise the raw value is returned
                // unchanged.
                if ((fieldType.IsSubclassOf(typeof(BaseShadow))))
                {
                    // GetMethod by name alone finds a public static AttachShadow like the ones
                    // declared in these shadow classes. Invoke with a null target calls it as a
                    // static method.
                    MethodInfo attachMethod = fieldType.GetMethod("AttachShadow");
                    object[] attachArguments = new object[1];
                    attachArguments[0] = field;
                    // The wrapped shadow replaces the raw field value before the cast below.
                    field = attachMethod.Invoke(null, attachArguments);
                }
                return ((MvcShop.Models.Repositories.IUserRepository<MvcShop.Models.User>)(field));
            }
            set
            {
                // Writes straight into the controller's field, so a test can put its own
                // repository object in place before calling an action.
                m_privateObject.SetField("_userRepository", value);
            }
        }
        
        /// <summary>
        ///_uIRepository 字段的隐藏
        ///</summary>
        [ShadowingAttribute("_uIRepository")]
        public MvcShop.Models.Repositories.IUserInfoRepository<MvcShop.Models.UserInfo> _uIRepository
        {
            get
            {
                // Uses the same read-then-maybe-wrap steps as _userRepository, applied to the
                // _uIRepository field.
                object field = m_privateObject.GetField("_uIRepository");
                Type fieldType = typeof(MvcShop.Models.Repositories.IUserInfoRepository<MvcShop.Models.UserInfo>);
                if ((fieldType.IsSubclassOf(typeof(BaseShadow))))
                {
                    MethodInfo attachMethod = fieldType.GetMethod("AttachShadow");
                    object[] attachArguments = new object[1];
                    attachArguments[0] = field;
                    field = attachMethod.Invoke(null, attachArguments);
                }
                return ((MvcShop.Models.Repositories.IUserInfoRepository<MvcShop.Models.UserInfo>)(field));
            }
            set
            {
                m_privateObject.SetField("_uIRepository", value);
            }
        }
        
        /// <summary>
        ///_membershipService 字段的隐藏
        ///</summary>
        [ShadowingAttribute("_membershipService")]
        public MvcShop.Models.Services.IMembershipService _membershipService
        {
            get
            {
                // Unlike the repository fields, no BaseShadow check is made here: the raw field
                // value is cast directly.
                return ((MvcShop.Models.Services.IMembershipService)(m_privateObject.GetField("_membershipService")));
            }
            set
            {
                // Sets the field itself and bypasses any logic in the controller's
                // MembershipService getter. The MembershipService shadow above goes through that
                // getter instead.
                m_privateObject.SetField("_membershipService", value);
            }
        }
        
        /// <summary>
        ///_formsService 字段的隐藏
        ///</summary>
        [ShadowingAttribute("_formsService")]
        public MvcShop.Models.Services.IFormsAuthenticationService _formsService
        {
            get
            {
                return ((MvcShop.Models.Services.IFormsAuthenticationService)(m_privateObject.GetField("_formsService")));
            }
            set
            {
                // As with _membershipService, this writes the field and skips the FormsService
                // getter.
                m_privateObject.SetField("_formsService", value);
            }
        }
        
        /// <summary>
        ///_userService 字段的隐藏
        ///</summary>
        [ShadowingAttribute("_userService")]
        public MvcShop.Models.Services.IUsersService _userService
        {
            // Only a getter is shadowed, so tests can read _userService but cannot replace it
            // through this class.
            get
            {
                return ((MvcShop.Models.Services.IUsersService)(m_privateObject.GetField("_userService")));
            }
        }
        
        /// <summary>
        ///_tokenKey 字段的隐藏
        ///</summary>
        [ShadowingAttribute("_tokenKey")]
        public string _tokenKey
        {
            get
            {
                return ((string)(m_privateObject.GetField("_tokenKey")));
            }
            set
            {
                // SetField assigns the string on the wrapped controller without calling any
                // controller method.
                m_privateObject.SetField("_tokenKey", value);
            }
        }
    }
}
