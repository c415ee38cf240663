/*
 * Lets tests reach the non-public members of NewsManageController by reflection, including its
 * list, add, edit and delete actions. Each wrapper fills parallel type and value arrays and
 * invokes the controller method of that name on the wrapped PrivateObject. The type arrays
 * separate same-named overloads such as Edit(int) and Edit(News). NewsData runs the controller's
 * property getter, whereas _newsViewData, _newsRepository and pageSize read stored fields. The
 * static pageSize is read through the PrivateType rather than an instance.
 */
namespace MvcShop.MVC.Areas.Admin.Controllers {
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using MvcShop.Models;
    using MvcShop.Models.Repositories;
    using MvcShop.Models.ViewDataModels;
    using System;
    using System.CodeDom.Compiler;
    using System.Reflection;
    using System.Web.Mvc;
    
    
    [ShadowingAttribute("MvcShop.MVC.Areas.Admin.Controllers.NewsManageController")]
    public class NewsManageController_Accessor : BaseShadow {

        protected static PrivateType m_privateType;

        static NewsManageController_Accessor() {
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Areas.Admin.Controllers.NewsManageController");
        }

        public NewsManageController_Accessor(PrivateObject privateObject) : 
                base(privateObject) {
        }

        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }

        public static NewsManageController_Accessor AttachShadow(object target) {
            return new NewsManageController_Accessor(new PrivateObject(target, NewsManageController_Accessor.m_privateType));
        }

        [ShadowingAttribute("ManageNews@1")]
        public ActionResult ManageNews(System.Nullable<int> page) {
            Type[] tp = new Type[1];
            object[] ps = new object[1];
            tp[0] = typeof(System.Nullable<int>);
            ps[0] = page;
            return ((ActionResult)(m_privateObject.Invoke("ManageNews", tp, ps)));
        }

        [ShadowingAttribute("NManageNews@0")]
        public ActionResult NManageNews() {
            Type[] tp = new Type[0];
            object[] ps = new object[0];
            return ((ActionResult)(m_privateObject.Invoke("NManageNews", tp, ps)));
        }

        [ShadowingAttribute("GetNewsList@6")]
        public ActionResult GetNewsList(int page, int rp, string sortname, string sortorder, string query, string qtype) {
            // The six types, two ints followed by four strings, must line up with the values in
            // order. A null string is still matched because its type is supplied separately.
            Type[] tp = new Type[6];
            object[] ps = new object[6];
            tp[0] = typeof(int);
            tp[1] = typeof(int);
            tp[2] = typeof(string);
            tp[3] = typeof(string);
            tp[4] = typeof(string);
            tp[5] = typeof(string);
            ps[0] = page;
            ps[1] = rp;
            ps[2] = sortname;
            ps[3] = sortorder;
            ps[4] = query;
            ps[5] = qtype;
            return ((ActionResult)(m_privateObject.Invoke("GetNewsList", tp, ps)));
        }

        [ShadowingAttribute("AddNews@0")]
        public ActionResult AddNews() {
            Type[] tp = new Type[0];
            object[] ps = new object[0];
            return ((ActionResult)(m_privateObject.Invoke("AddNews", tp, ps)));
        }

        [ShadowingAttribute("AddNews@1")]
        public ActionResult AddNews(News news) {
            Type[] tp = new Type[1];
            object[] ps = new object[1];
            tp[0] = typeof(MvcShop.Models.News);
            ps[0] = news;
            return ((ActionResult)(m_privateObject.Invoke("AddNews", tp, ps)));
        }

        [ShadowingAttribute("Edit@1")]
        public ActionResult Edit(int id) {
            Type[] tp = new Type[1];
            object[] ps = new object[1];
            tp[0] = typeof(int);
            ps[0] = id;
            return ((ActionResult)(m_privateObject.Invoke("Edit", tp, ps)));
        }

        [ShadowingAttribute("Edit@1")]
        public ActionResult Edit(News news) {
            Type[] tp = new Type[1];
            object[] ps = new object[1];
            tp[0] = typeof(MvcShop.Models.News);
            ps[0] = news;
            return ((ActionResult)(m_privateObject.Invoke("Edit", tp, ps)));
        }

        [ShadowingAttribute("Delete@1")]
        public ActionResult Delete(int id) {
            Type[] tp = new Type[1];
            object[] ps = new object[1];
            tp[0] = typeof(int);
            ps[0] = id;
            return ((ActionResult)(m_privateObject.Invoke("Delete", tp, ps)));
        }

        [ShadowingAttribute("Del@1")]
        public ActionResult Del(string newsId) {
            Type[] tp = new Type[1];
            object[] ps = new object[1];
            tp[0] = typeof(string);
            ps[0] = newsId;
            return ((ActionResult)(m_privateObject.Invoke("Del", tp, ps)));
        }

        [ShadowingAttribute("NewsData")]
        public NewsViewData NewsData {
            // No field is read here. Invoking the accessor method get_NewsData runs the
            // controller's own getter logic on every read.
            [ShadowingAttribute("get_NewsData@0")]
            get {
                Type[] tp = new Type[0];
                object[] ps = new object[0];
                return ((NewsViewData)(m_privateObject.Invoke("get_NewsData", tp, ps)));
            }
        }

        [ShadowingAttribute("_newsRepository")]
        public INewsRepository<News> _newsRepository {
            get {
                // Read first as a plain object and cast to the interface at the end. It would be
                // wrapped through AttachShadow only if the interface type derived from BaseShadow.
                object o = m_privateObject.GetField("_newsRepository");
                if (typeof(INewsRepository<News>).IsSubclassOf(typeof(BaseShadow))) {
                    Type tp = typeof(INewsRepository<News>);
                    MethodInfo m = tp.GetMethod("AttachShadow");
                    object[] p = new object[1];
                    p[0] = o;
                    o = m.Invoke(null, p);
                }
                return ((INewsRepository<News>)(o));
            }
            set {
                m_privateObject.SetField("_newsRepository", value);
            }
        }

        [ShadowingAttribute("_newsViewData")]
        public NewsViewData _newsViewData {
            // Accesses the stored field itself, so unlike NewsData no getter code runs and
            // whatever value is in the field is returned.
            get {
                return ((NewsViewData)(m_privateObject.GetField("_newsViewData")));
            }
            set {
                m_privateObject.SetField("_newsViewData", value);
            }
        }

        [ShadowingAttribute("pageSize")]
        public static int pageSize {
            get {
                // Static, so it is read from the shadowed type rather than the instance. No setter
                // is exposed, so tests can only read the value.
                return ((int)(m_privateType.GetStaticField("pageSize")));
            }
        }
    }
}
