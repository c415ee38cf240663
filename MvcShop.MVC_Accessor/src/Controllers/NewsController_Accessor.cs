/*
 * Exposes NewsController's non-public members to unit tests. Its own static PrivateType hides the
 * one in BaseController_Accessor. The Index action is forwarded by name with four int parameters,
 * and the private news repository can be read. AttachShadow must wrap a controller before either
 * is used.
 */
namespace MvcShop.MVC.Controllers {
    using MvcShop.Models;
    using MvcShop.Models.Repositories;
    using MvcShop.Models.Services;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.Mvc;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    ///此类型已包含用于访问 NewsController 的所有成员的 PrivateType，并且旨在专门用于单元测试中。
    ///</summary>
    [ShadowingAttribute("MvcShop.MVC.Controllers.NewsController")]
    public class NewsController_Accessor : BaseController_Accessor {
        protected static PrivateType m_privateType;
        static NewsController_Accessor() {
            // Resolved once on first use of the class; if the assembly or type name cannot be
            // found, every later use of the accessor fails.
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Controllers.NewsController");
        }
        public NewsController_Accessor(PrivateObject a) : 
                base(a) {
        }
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        /// <summary>
        /// ShadowedType and AttachShadow hide the base accessor's members of the same name; here
        /// they return the NewsController PrivateType and a NewsController_Accessor.
        /// </summary>
        public static NewsController_Accessor AttachShadow(object a) {
            return new NewsController_Accessor(new PrivateObject(a, m_privateType));
        }
        [ShadowingAttribute("Index@4")]
        public ActionResult Index(int newsId, int year, int month, int day) {
            // The four int types must match the parameter order newsId, year, month, day. For
            // example, Index(5, 2010, 3, 14) puts 5 in slot 0 and 14 in slot 3, and swapping any
            // two values reaches the same method with different meaning.
            Type[] types = new Type[4];
            object[] args = new object[4];
            types[0] = typeof(int);
            types[1] = typeof(int);
            types[2] = typeof(int);
            types[3] = typeof(int);
            args[0] = newsId;
            args[1] = year;
            args[2] = month;
            args[3] = day;
            return ((ActionResult)(m_privateObject.Invoke("Index", types, args)));
        }
        [ShadowingAttribute("_newsRepository")]
        public INewsRepository<News> _newsRepository {
            get {
                object value = m_privateObject.GetField("_newsRepository");
                // The stored object is passed through the declared type's static AttachShadow only
                // when that type derives from BaseShadow; otherwise it is returned as read.
                if (typeof(INewsRepository<News>).IsSubclassOf(typeof(BaseShadow))) {
                    MethodInfo attachMethod = typeof(INewsRepository<News>).GetMethod("AttachShadow");
                    object[] attachArgs = new object[1];
                    attachArgs[0] = value;
                    value = attachMethod.Invoke(null, attachArgs);
                }
                // There is no setter, so the repository can be read but not replaced through this
                // accessor.
                return ((INewsRepository<News>)(value));
            }
        }
    }
}
