/*
 * Exposes the non-public static members of two service classes, KeyWordHandle and AccountService,
 * to test code through reflection. Because the shadowed members are static, every forwarding call
 * here goes through the PrivateType built in the static constructor, so no instance has to be
 * attached with AttachShadow before use. Each call supplies an explicit types array so that
 * overloads and null arguments resolve by signature.
 */
namespace MvcShop.MVC.Services {
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    [ShadowingAttribute("MvcShop.MVC.Services.KeyWordHandle")]
    public class KeyWordHandle_Accessor : BaseShadow {
        
        protected static PrivateType m_privateType;
        
        static KeyWordHandle_Accessor() {
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Services.KeyWordHandle");
        }
        
        public KeyWordHandle_Accessor(PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        public static KeyWordHandle_Accessor AttachShadow(object target) {
            return new KeyWordHandle_Accessor(new PrivateObject(target, m_privateType));
        }
        
        [ShadowingAttribute("Handle@1")]
        public static string[] Handle(string keyWord) {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(string);
            args[0] = keyWord;
            // A null keyWord still resolves, since the string type is given in the types array;
            // the result is cast to string[], and a null result stays null.
            return ((string[])(m_privateType.InvokeStatic("Handle", types, args)));
        }
    }
    
    [ShadowingAttribute("MvcShop.MVC.Services.AccountService")]
    public class AccountService_Accessor : BaseShadow {
        
        protected static PrivateType m_privateType;
        
        static AccountService_Accessor() {
            // Resolving the type by full name and assembly here means a rename of the target class
            // breaks every member of this accessor at first use.
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Services.AccountService");
        }
        
        public AccountService_Accessor(PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        public static AccountService_Accessor AttachShadow(object target) {
            return new AccountService_Accessor(new PrivateObject(target, m_privateType));
        }
        
        [ShadowingAttribute("Service")]
        public static MvcShop.Models.LorviZaEntities1 Service {
            [ShadowingAttribute("get_Service@0")]
            get {
                Type[] types = new Type[0];
                object[] args = new object[0];
                // The static property is read by invoking its getter method by name, so whatever
                // the real getter does on a read happens again on each call.
                return ((MvcShop.Models.LorviZaEntities1)(m_privateType.InvokeStatic("get_Service", types, args)));
            }
        }
        
        [ShadowingAttribute("MsCache")]
        public static MvcShop.Core.Architecture.Cache.IMsCache MsCache {
            [ShadowingAttribute("get_MsCache@0")]
            get {
                Type[] types = new Type[0];
                object[] args = new object[0];
                // Same getter-by-name pattern as Service, with the result cast to the IMsCache
                // interface.
                return ((MvcShop.Core.Architecture.Cache.IMsCache)(m_privateType.InvokeStatic("get_MsCache", types, args)));
            }
        }
        
        [ShadowingAttribute("IsAllowed@3")]
        public static bool IsAllowed(MvcShop.Models.Role role, string controllerName, string actionName) {
            Type[] types = new Type[3];
            object[] args = new object[3];
            types[0] = typeof(MvcShop.Models.Role);
            types[1] = typeof(string);
            types[2] = typeof(string);
            args[0] = role;
            args[1] = controllerName;
            args[2] = actionName;
            // The three-entry types array of Role, string, string selects this method; the boxed
            // bool result is unboxed on return.
            return ((bool)(m_privateType.InvokeStatic("IsAllowed", types, args)));
        }
        
        [ShadowingAttribute("isAllowed@2")]
        public static bool isAllowed(MvcShop.Models.Role role, MvcShop.Models.ControllerAction controllerAction) {
            Type[] types = new Type[2];
            object[] args = new object[2];
            types[0] = typeof(MvcShop.Models.Role);
            types[1] = typeof(MvcShop.Models.ControllerAction);
            args[0] = role;
            args[1] = controllerAction;
            // Kept apart from IsAllowed by both the lowercase name and the two-parameter signature
            // of Role and ControllerAction in the types array.
            return ((bool)(m_privateType.InvokeStatic("isAllowed", types, args)));
        }
    }
}
