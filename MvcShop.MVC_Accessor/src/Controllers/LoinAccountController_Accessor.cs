namespace MvcShop.MVC.Controllers
{
    using System;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Security;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using MvcShop.Extensions;
    using MvcShop.Models;
    using MvcShop.Models.Repositories;
    using MvcShop.Models.Services;
    using MvcShop.Models.ViewDataModels;
    using MvcShop.MVC.Controllers;
    using MvcShop.MVC.Services;
    using System.Web.Routing;
    using System.Web.SessionState;
    
    
    /// <summary>
    ///LoinAccountController 的承载类
    ///</summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadow.ShadowClassGenerator" +
        "", "10.0.0.0")]
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("MvcShop.MVC.Controllers.LoinAccountController")]
    public class LoinAccountController_Accessor : BaseController_Accessor {
        
        protected static PrivateType m_privateType;
        
        /// <summary>
        ///静态构造函数初始化为承载类的类型实例
        ///</summary>
        static LoinAccountController_Accessor() {
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Controllers.LoinAccountController");
        }
        
        /// <summary>
        ///初始化为承载类的新实例
        ///</summary>
        public LoinAccountController_Accessor(PrivateObject obj) : 
                base(obj) {
        }
        
        /// <summary>
        ///承载类的类型
        ///</summary>
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        /// <summary>
        ///承载对象的访问器
        ///</summary>
        public static new LoinAccountController_Accessor AttachShadow(object instance) {
            return new LoinAccountController_Accessor(new PrivateObject(instance, m_privateType));
        }
        
        /// <summary>
        ///承载“ValidateImg”的Accessors
        ///       ///通过GET方式构造一个验证码</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ValidateImg@0")]
        public CaptchaImageActionResult ValidateImg() {
            object[] paramArray = new object[] {
                    };
            Type[] types = new Type[] {
                    };
            return ((CaptchaImageActionResult)(m_privateObject.Invoke("ValidateImg", types, paramArray)));
        }
        
        /// <summary>
        ///承载“LogOff”的Accessors
        ///       ///用户注销</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("LogOff@0")]
        public ActionResult LogOff() {
            object[] paramArray = new object[] {
                    };
            Type[] types = new Type[] {
                    };
            return ((ActionResult)(m_privateObject.Invoke("LogOff", types, paramArray)));
        }
        
        /// <summary>
        ///承载“LogOn”的Accessors
        ///       ///用户登录GET</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("LogOn@0")]
        public ActionResult LogOn() {
            object[] paramArray = new object[] {
                    };
            Type[] types = new Type[] {
                    };
            return ((ActionResult)(m_privateObject.Invoke("LogOn", types, paramArray)));
        }
        
        /// <summary>
        ///承载“LogOn”的重载Accessors
        ///       ///用户登录POST</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("LogOn@4")]
        public ActionResult LogOn(MvcShop.Models.LogOnModel model, bool rememberMe, string ValidateText, string returnUrl) {
            object[] paramArray = new object[] {
                    model,
                    rememberMe,
                    ValidateText,
                    returnUrl};
            Type[] types = new Type[] {
                    typeof(MvcShop.Models.LogOnModel),
                    typeof(bool),
                    typeof(string),
                    typeof(string)};
            return ((ActionResult)(m_privateObject.Invoke("LogOn", types, paramArray)));
        }
        
        /// <summary>
        ///承载“Register”的Accessors
        ///       ///创建用户Get</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Register@0")]
        public ActionResult Register() {
            object[] paramArray = new object[] {
                    };
            Type[] types = new Type[] {
                    };
            return ((ActionResult)(m_privateObject.Invoke("Register", types, paramArray)));
        }
        
        /// <summary>
        ///承载“Register”的重载Accessors
        ///       ///创建用户Post</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Register@1")]
        public ActionResult Register(MvcShop.Models.RegisterModel model) {
            object[] paramArray = new object[] {
                    model};
            Type[] types = new Type[] {
                    typeof(MvcShop.Models.RegisterModel)};
            return ((ActionResult)(m_privateObject.Invoke("Register", types, paramArray)));
        }
        
        /// <summary>
        ///承载“SetToken”的Accessors</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SetToken@0")]
        public void SetToken() {
            object[] paramArray = new object[] {
                    };
            Type[] types = new Type[] {
                    };
            m_privateObject.Invoke("SetToken", types, paramArray);
        }
        
        /// <summary>
        ///承载“FormsService”的Accessors
        ///       ///属性</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("FormsService")]
        public MvcShop.Models.Services.IFormsAuthenticationService FormsService {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_FormsService@0")]
            get {
                object[] paramArray = new object[] {
                        };
                Type[] types = new Type[] {
                        };
                return ((MvcShop.Models.Services.IFormsAuthenticationService)(m_privateObject.Invoke("get_FormsService", types, paramArray)));
            }
        }
        
        /// <summary>
        ///承载“MembershipService”的Accessors</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("MembershipService")]
        public MvcShop.Models.Services.IMembershipService MembershipService {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_MembershipService@0")]
            get {
                object[] paramArray = new object[] {
                        };
                Type[] types = new Type[] {
                        };
                return ((MvcShop.Models.Services.IMembershipService)(m_privateObject.Invoke("get_MembershipService", types, paramArray)));
            }
        }
        
        /// <summary>
        ///承载静态“ErrorCodeToString”的Accessors
        ///       ///返回注册状态码错误消息</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ErrorCodeToString@1")]
        public static string ErrorCodeToString(MembershipCreateStatus createStatus) {
            Type[] types = new Type[] {
                    typeof(MembershipCreateStatus)};
            object[] paramArray = new object[] {
                    createStatus};
            return ((string)(m_privateType.InvokeStatic("ErrorCodeToString", types, paramArray)));
        }
        
        /// <summary>
        ///承载“ValidateImgText”的Accessors
        ///       ///验证图片验证码</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ValidateImgText@1")]
        public bool ValidateImgText(string ValidateText) {
            object[] paramArray = new object[] {
                    ValidateText};
            Type[] types = new Type[] {
                    typeof(string)};
            return ((bool)(m_privateObject.Invoke("ValidateImgText", types, paramArray)));
        }
        
        /// <summary>
        ///承载“_userRepository”的Accessors
        ///       ///管理员</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_userRepository")]
        public MvcShop.Models.Repositories.IUserRepository<MvcShop.Models.User> _userRepository {
            get {
                object value = m_privateObject.GetField("_userRepository");
                Type fieldType = typeof(MvcShop.Models.Repositories.IUserRepository<MvcShop.Models.User>);
                if (fieldType.IsSubclassOf(typeof(Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow))) {
                    System.Reflection.MethodInfo m = fieldType.GetMethod("AttachShadow");
                    object[] p = new object[] {
                            value};
                    value = m.Invoke(null, p);
                }
                return ((MvcShop.Models.Repositories.IUserRepository<MvcShop.Models.User>)(value));
            }
            set {
                m_privateObject.SetField("_userRepository", value);
            }
        }
        
        /// <summary>
        ///承载“_membershipService”的Accessors</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_membershipService")]
        public MvcShop.Models.Services.IMembershipService _membershipService {
            get {
                return ((MvcShop.Models.Services.IMembershipService)(m_privateObject.GetField("_membershipService")));
            }
            set {
                m_privateObject.SetField("_membershipService", value);
            }
        }
        
        /// <summary>
        ///承载“_formsService”的Accessors</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_formsService")]
        public MvcShop.Models.Services.IFormsAuthenticationService _formsService {
            get {
                return ((MvcShop.Models.Services.IFormsAuthenticationService)(m_privateObject.GetField("_formsService")));
            }
            set {
                m_privateObject.SetField("_formsService", value);
            }
        }
        
        /// <summary>
        ///承载“_tokenKey”的Accessors
        ///       ///Token</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_tokenKey")]
        public string _tokenKey {
            get {
                return ((string)(m_privateObject.GetField("_tokenKey")));
            }
            set {
                m_privateObject.SetField("_tokenKey", value);
            }
        }
    }
}
