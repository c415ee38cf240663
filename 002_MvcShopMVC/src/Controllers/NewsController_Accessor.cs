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
    ///This类型已包含用于访问 NewsController 的所有成员的 PrivateType，并且旨在专门用于单元测试中。
    ///</summary>
    [ShadowingAttribute("MvcShop.MVC.Controllers.NewsController")]
    public class NewsController_Accessor : BaseController_Accessor {
        /// <summary>
        /// This hides the base accessor's static m_privateType. Members declared in this class use
        /// the NewsController type, while inherited members keep the base one.
        /// </summary>
        protected static PrivateType m_privateType;
        static NewsController_Accessor() {
            // The assembly is resolved by its full name at first use. A mismatch makes the type
            // initializer throw for every member.
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Controllers.NewsController");
        }
        /// <summary>
        /// The PrivateObject must wrap a NewsController, because the base accessor receives the
        /// same object.
        /// </summary>
        public NewsController_Accessor(PrivateObject a) : 
                base(a) {
        }
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        /// <summary>
        /// The new keyword is not needed on ShadowedType or AttachShadow here because of the base
        /// class. These members hide the base accessor's members of the same name.
        /// </summary>
        public static NewsController_Accessor AttachShadow(object a) {
            return new NewsController_Accessor(new PrivateObject(a, m_privateType));
        }
        [ShadowingAttribute("Index@4")]
        public ActionResult Index(int newsId, int year, int month, int day) {
            Type[] a0 = new Type[4];
            object[] a1 = new object[4];
            // All four parameters are int. The order newsId, year, month, day must match the real
            // action, because binding and argument passing are both positional.
            a0[0] = typeof(int);
            a0[1] = typeof(int);
            a0[2] = typeof(int);
            a0[3] = typeof(int);
            a1[0] = newsId;
            a1[1] = year;
            a1[2] = month;
            a1[3] = day;
            return ((ActionResult)(m_privateObject.Invoke("Index", a0, a1)));
        }
        [ShadowingAttribute("_newsRepository")]
        public INewsRepository<News> _newsRepository {
            get {
                // This reads the field directly, without running any constructor or getter logic.
                object value = m_privateObject.GetField("_newsRepository");
                if (typeof(INewsRepository<News>).IsSubclassOf(typeof(BaseShadow))) {
                    MethodInfo a0 = typeof(INewsRepository<News>).GetMethod("AttachShadow");
                    object[] a1 = new object[1];
                    a1[0] = value;
                    value = a0.Invoke(null, a1);
                }
                return ((INewsRepository<News>)(value));
            }
        }
    }
}
