/*
 * Gives tests reflective access to AdsController, covering its private repository and cache fields
 * and its action methods. The class derives from BaseController_Accessor and hands the same
 * PrivateObject to it, while keeping its own static PrivateType for AdsController, created once by
 * the static constructor. AttachShadow wraps a live controller. The field and method accessors
 * then forward by name through the inherited m_privateObject, passing explicit parameter types so
 * string and nullable arguments still resolve when null.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using MvcShop.Core.Architecture.Cache;
using MvcShop.Models;
using MvcShop.Models.Repositories;
using MvcShop.MVC.Controllers;
using System.Web.Mvc;

namespace MvcShop.MVC.Controllers
{
    /// <summary>
    ///AdsController 的本机垫片。
    ///</summary>
    [ShadowingAttribute("MvcShop.MVC.Controllers.AdsController")]
    public class AdsController_Accessor : BaseController_Accessor
    {
        #region 本机构造函数
        /// <summary>
        ///初始化 AdsController_Accessor 类的新实例。
        ///</summary>
        public AdsController_Accessor(PrivateObject a) :
                base(a)
        {
        }
        #endregion
        #region 本机静态访问器
        /// <summary>
        ///获取本机类型的辅助类。
        ///</summary>
        public static PrivateType ShadowedType
        {
            get
            {
                // Returns the type handle for AdsController that this class itself declares.
                return m_privateType;
            }
        }

        /// <summary>
        /// Belongs to this class and is set by the static constructor below; AttachShadow reads it
        /// to bind instances.
        /// </summary>
        protected static PrivateType m_privateType;

        static AdsController_Accessor()
        {
            // Resolved by assembly and full type name the first time this accessor class is used.
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Controllers.AdsController");
        }

        /// <summary>
        /// 定义从其到目标类型的显式转换
        /// </summary>
        /// <param name="a">AdsController 实例将被转换到的实例</param>
        public static AdsController_Accessor AttachShadow(object a)
        {
            // The new accessor passes the PrivateObject up to the base accessor's constructor, so
            // the base members work on the same controller instance.
            return new AdsController_Accessor(new PrivateObject(a, m_privateType));
        }
        #endregion
        #region 字段访问器

        /// <summary>
        ///获取或设置用于 _adsRepository 的测试访问器
        ///</summary>
        [ShadowingAttribute("_adsRepository")]
        public IAdsRepository<Ads> _adsRepository
        {
            get
            {
                // Reads the private repository field by name; the value is boxed as object until
                // it is cast.
                object fieldValue = m_privateObject.GetField("_adsRepository");
                System.Type fieldType = typeof(IAdsRepository<Ads>);
                // Wraps the value through AttachShadow only when the declared type derives from
                // BaseShadow; otherwise it is cast directly.
                if (fieldType.IsSubclassOf(typeof(BaseShadow)))
                {
                    return (IAdsRepository<Ads>)fieldType.GetMethod("AttachShadow").Invoke(null, new System.Object[] { fieldValue });
                }
                // The two repository fields have getters only, so a test can inspect them through
                // this accessor but not replace them.
                return (IAdsRepository<Ads>)fieldValue;
            }
        }

        /// <summary>
        ///获取或设置用于 _adPRepository 的测试访问器
        ///</summary>
        [ShadowingAttribute("_adPRepository")]
        public IAdPositionRepository<AdPosition> _adPRepository
        {
            get
            {
                object fieldValue = m_privateObject.GetField("_adPRepository");
                System.Type fieldType = typeof(IAdPositionRepository<AdPosition>);
                if (fieldType.IsSubclassOf(typeof(BaseShadow)))
                {
                    return (IAdPositionRepository<AdPosition>)fieldType.GetMethod("AttachShadow").Invoke(null, new System.Object[] { fieldValue });
                }
                return (IAdPositionRepository<AdPosition>)fieldValue;
            }
        }

        /// <summary>
        ///获取或设置用于 _msCache 的测试访问器
        ///</summary>
        [ShadowingAttribute("_msCache")]
        public IMsCache _msCache
        {
            get
            {
                return (IMsCache)m_privateObject.GetField("_msCache");
            }
            set
            {
                // Unlike the repositories, the cache field can be set, so a test can replace the
                // cache object the controller holds.
                m_privateObject.SetField("_msCache", value);
            }
        }

        #endregion
        #region 方法访问器
        /// <summary>
        ///Index 的测试访问器
        ///</summary>
        [ShadowingAttribute("Index@0")]
        public ActionResult Index()
        {
            System.Type[] types = new System.Type[] { };
            object[] args = new object[] { };
            // An empty type array selects the parameterless Index action.
            return (ActionResult)m_privateObject.Invoke("Index", types, args);
        }
        /// <summary>
        ///FreeAd 的测试访问器
        ///</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("FreeAd@1")]
        public ActionResult FreeAd(string mark)
        {
            // typeof(string) is required because a null mark would give Invoke no runtime type
            // from which to find the parameter type.
            System.Type[] types = new System.Type[] { typeof(string) };
            object[] args = new object[] { mark };
            return (ActionResult)m_privateObject.Invoke("FreeAd", types, args);
        }
        /// <summary>
        ///SingleAd 的测试访问器
        ///</summary>
        [ShadowingAttribute("SingleAd@1")]
        public JavaScriptResult SingleAd(string id)
        {
            System.Type[] types = new System.Type[] { typeof(string) };
            object[] args = new object[] { id };
            // The result is cast to JavaScriptResult, the narrower type this accessor declares.
            return (JavaScriptResult)m_privateObject.Invoke("SingleAd", types, args);
        }
        /// <summary>
        ///ListAd 的测试访问器
        ///</summary>
        [ShadowingAttribute("ListAd@2")]
        public JavaScriptResult ListAd(string id, int? num)
        {
            // typeof(int?) keeps the lookup working when num is null: boxing a null int? puts a
            // plain null in args, and the type array alone identifies the method. A num of 5 is
            // boxed as int, which reflection accepts for the int? parameter.
            System.Type[] types = new System.Type[] { typeof(string), typeof(int?) };
            object[] args = new object[] { id, num };
            return (JavaScriptResult)m_privateObject.Invoke("ListAd", types, args);
        }
        #endregion
    }
}
