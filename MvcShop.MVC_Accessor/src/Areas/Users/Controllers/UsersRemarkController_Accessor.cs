/*
 * Gives tests reflective access to the Users-area UsersRemarkController: its actions, its FUMData
 * property, its private fields and one static field. The static constructor resolves the target
 * type once. Instance calls go through the inherited m_privateObject by member name and argument
 * types, while the static pageSize read goes through m_privateType. Overloads that share a name,
 * such as the two AddRemark methods, are told apart only by the Type[] passed to Invoke.
 */
namespace MvcShop.MVC.Areas.Users.Controllers
{
    using System;
    using System.Reflection;
    using System.Web.Mvc;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    ///UsersRemarkController_Accessor 帮助程序类
    /// </summary>
    [ShadowingAttribute("MvcShop.MVC.Areas.Users.Controllers.UsersRemarkController")]
    public class UsersRemarkController_Accessor : MvcShop.MVC.Controllers.BaseController_Accessor
    {
        
        /// <summary>
        /// Static and shared by all instances. The static pageSize shadow reads through it without
        /// needing a controller instance.
        /// </summary>
        protected static PrivateType m_privateType;
        
        /// <summary>
        ///初始化 UsersRemarkController_Accessor 类的静态成员
        /// </summary>
        static UsersRemarkController_Accessor()
        {
            // Uses the same assembly name as the other shadows but a different type, so each
            // shadow class holds its own resolved PrivateType.
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Areas.Users.Controllers.UsersRemarkController");
        }

        /// <summary>
        ///初始化 UsersRemarkController_Accessor 类的新实例
        /// </summary>
        public UsersRemarkController_Accessor(PrivateObject a) : 
                base(a)
        {
        }
        
        /// <summary>
        ///获取 UsersRemarkController_Accessor 正在被访问的类的类型
        /// </summary>
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// 使用指定的自动隐藏值初始化 UsersRemarkController_Accessor 的新实例
        /// </summary>
        public static UsersRemarkController_Accessor AttachShadow(object a)
        {
            // Wraps an existing UsersRemarkController instance, with the PrivateObject tied to
            // m_privateType so member lookups are made against the controller type.
            return new UsersRemarkController_Accessor(new PrivateObject(a, m_privateType));
        }
        
        /// <summary>
        ///MyRemark 的隐藏
        ///</summary>
        [ShadowingAttribute("MyRemark@1")]
        public ActionResult MyRemark(int page)
        {
            // Arrange argument types
            Type[] argTypes = new Type[1];
            object[] args = new object[1];
            // For example, MyRemark(2) sends argTypes {int} and args {2}, which matches the
            // one-parameter MyRemark.
            argTypes[0] = typeof(int);
            args[0] = page;
            
            // Invoke
            // A null result passes through the cast; any other return that is not an ActionResult
            // throws InvalidCastException.
            return ((ActionResult)(m_privateObject.Invoke("MyRemark", argTypes, args)));
        }
        
        /// <summary>
        ///MyConsulting 的隐藏
        ///</summary>
        [ShadowingAttribute("MyConsulting@1")]
        public ActionResult MyConsulting(int page)
        {
            // Arrange argument types
            Type[] argTypes = new Type[1];
            object[] args = new object[1];
            // Has the same single-int shape as MyRemark, but targets MyConsulting.
            argTypes[0] = typeof(int);
            args[0] = page;
            
            // Invoke
            return ((ActionResult)(m_privateObject.Invoke("MyConsulting", argTypes, args)));
        }
        
        /// <summary>
        ///AddConsultative 的隐藏
        ///</summary>
        [ShadowingAttribute("AddConsultative@1")]
        public ActionResult AddConsultative(int id)
        {
            // Arrange argument types
            Type[] argTypes = new Type[1];
            object[] args = new object[1];
            argTypes[0] = typeof(int);
            args[0] = id;
            
            // Invoke
            return ((ActionResult)(m_privateObject.Invoke("AddConsultative", argTypes, args)));
        }
        
        /// <summary>
        ///AddRemark 的隐藏
        ///</summary>
        [ShadowingAttribute("AddRemark@1")]
        public ActionResult AddRemark(int id)
        {
            // Arrange argument types
            Type[] argTypes = new Type[1];
            object[] args = new object[1];
            // This overload and the next share the name AddRemark. The argTypes of {int} here,
            // against {Remark} below, is what makes Invoke pick the matching method.
            argTypes[0] = typeof(int);
            args[0] = id;
            
            // Invoke
            return ((ActionResult)(m_privateObject.Invoke("AddRemark", argTypes, args)));
        }
        
        /// <summary>
        ///AddRemark 的隐藏
        ///</summary>
        [ShadowingAttribute("AddRemark@1")]
        public ActionResult AddRemark(MvcShop.Models.Remark remark)
        {
            // Arrange argument types
            Type[] argTypes = new Type[1];
            object[] args = new object[1];
            // Passing typeof(Remark) keeps the overload choice fixed even when remark is null,
            // which an int argument never could be.
            argTypes[0] = typeof(MvcShop.Models.Remark);
            args[0] = remark;
            
            // Invoke
            return ((ActionResult)(m_privateObject.Invoke("AddRemark", argTypes, args)));
        }
        
        /// <summary>
        ///DeleteRemark 的隐藏
        ///</summary>
        [ShadowingAttribute("DeleteRemark@1")]
        public ActionResult DeleteRemark(int id)
        {
            // Arrange argument types
            Type[] argTypes = new Type[1];
            object[] args = new object[1];
            argTypes[0] = typeof(int);
            args[0] = id;
            
            // Invoke
            return ((ActionResult)(m_privateObject.Invoke("DeleteRemark", argTypes, args)));
        }
        
        /// <summary>
        ///FUMData 的隐藏
        ///</summary>
        [ShadowingAttribute("FUMData")]
        public MvcShop.Models.ViewDataModels.FrontUserManageViewData FUMData
        {
            // FUMData is reached through its getter method get_FUMData, so any logic in that
            // getter runs. The _uMData field shadow below reads the field directly instead.
            [ShadowingAttribute("get_FUMData@0")]
            get
            {
                // Arrange argument types
                Type[] argTypes = new Type[0];
                object[] args = new object[0];
                
                // Invoke
                return ((MvcShop.Models.ViewDataModels.FrontUserManageViewData)(m_privateObject.Invoke("get_FUMData", argTypes, args)));
            }
        }
        
        /// <summary>
        ///_remRepository 字段的隐藏
        ///</summary>
        [ShadowingAttribute("_remRepository")]
        public MvcShop.Models.Repositories.IRemarkRepository<MvcShop.Models.Remark> _remRepository
        {
            get
            {
                // Reads the repository field by name from the wrapped controller as an object.
                object field = m_privateObject.GetField("_remRepository");
                Type fieldType = typeof(MvcShop.Models.Repositories.IRemarkRepository<MvcShop.Models.Remark>);
                // The value is wrapped with the field type's static AttachShadow only when that
                // type derives from BaseShadow. Otherwise the raw value passes through to the
                // cast.
                if ((fieldType.IsSubclassOf(typeof(BaseShadow))))
                {
                    MethodInfo attachMethod = fieldType.GetMethod("AttachShadow");
                    object[] attachArguments = new object[1];
                    attachArguments[0] = field;
                    field = attachMethod.Invoke(null, attachArguments);
                }
                return ((MvcShop.Models.Repositories.IRemarkRepository<MvcShop.Models.Remark>)(field));
            }
            set
            {
                // Assigns the field on the wrapped controller directly, and no controller code
                // runs during the assignment.
                m_privateObject.SetField("_remRepository", value);
            }
        }
        
        /// <summary>
        ///_remService 字段的隐藏
        ///</summary>
        [ShadowingAttribute("_remService")]
        public MvcShop.Models.Services.IProductsService _remService
        {
            get
            {
                // Only a getter is offered, so _remService can be read but not replaced through
                // this shadow. Its declared type is IProductsService.
                return ((MvcShop.Models.Services.IProductsService)(m_privateObject.GetField("_remService")));
            }
        }
        
        /// <summary>
        ///_uMData 字段的隐藏
        ///</summary>
        [ShadowingAttribute("_uMData")]
        public MvcShop.Models.ViewDataModels.FrontUserManageViewData _uMData
        {
            get
            {
                return ((MvcShop.Models.ViewDataModels.FrontUserManageViewData)(m_privateObject.GetField("_uMData")));
            }
            set
            {
                // SetField writes only the _uMData field, without going through the FUMData getter
                // or any other controller code.
                m_privateObject.SetField("_uMData", value);
            }
        }
        
        /// <summary>
        ///_userName 字段的隐藏
        ///</summary>
        [ShadowingAttribute("_userName")]
        public string _userName
        {
            get
            {
                return ((string)(m_privateObject.GetField("_userName")));
            }
            set
            {
                m_privateObject.SetField("_userName", value);
            }
        }
        
        /// <summary>
        ///pageSize 的只读隐藏
        ///</summary>
        [ShadowingAttribute("pageSize")]
        public static int pageSize
        {
            // Static and read-only: no controller instance is needed and no setter is offered.
            get
            {
                // GetStaticField returns object, so the value is unboxed to int. A boxed value of
                // any other type, even a long, throws InvalidCastException here.
                return ((int)(m_privateType.GetStaticField("pageSize")));
            }
        }
    }
}
