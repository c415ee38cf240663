/*
 * Lets tests reach the non-public members of AdsManageController by reflection. It covers the ad
 * and ad-position actions, the cached position list and the three private fields. Every wrapper
 * packs its arguments into a parallel pair of arrays, parameter types and boxed values, and calls
 * Invoke on the wrapped PrivateObject by method name. The type array is what lets Invoke tell
 * apart overloads that share a name and argument count. The field properties read and write the
 * controller's private fields directly, so repositories and the cache can be replaced before an
 * action runs.
 */
namespace MvcShop.MVC.Areas.Admin.Controllers {
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using MvcShop.Core.Architecture.Cache;
    using MvcShop.Models;
    using MvcShop.Models.Repositories;
    using System;
    using System.CodeDom.Compiler;
    using System.Reflection;
    using System.Web.Mvc;
    
    
    [ShadowingAttribute("MvcShop.MVC.Areas.Admin.Controllers.AdsManageController")]
    public class AdsManageController_Accessor : BaseShadow {

        protected static PrivateType m_privateType;

        static AdsManageController_Accessor() {
            // Resolved once per AppDomain. If the named assembly or type cannot be loaded, every
            // later use of this class fails.
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Areas.Admin.Controllers.AdsManageController");
        }

        public AdsManageController_Accessor(PrivateObject privateObject) : 
                base(privateObject) {
        }

        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }

        public static AdsManageController_Accessor AttachShadow(object target) {
            // Wraps an existing controller instance, so the private state seen through this
            // accessor is that instance's own state.
            return new AdsManageController_Accessor(new PrivateObject(target, AdsManageController_Accessor.m_privateType));
        }

        [ShadowingAttribute("ManageAds@0")]
        public ActionResult ManageAds() {
            Type[] tp = new Type[0];
            object[] ps = new object[0];
            return ((ActionResult)(m_privateObject.Invoke("ManageAds", tp, ps)));
        }

        [ShadowingAttribute("AddAds@0")]
        public ActionResult AddAds() {
            Type[] tp = new Type[0];
            object[] ps = new object[0];
            return ((ActionResult)(m_privateObject.Invoke("AddAds", tp, ps)));
        }

        /// <summary>
        /// Shares its name with the parameterless AddAds. The one-element type array holding Ads is
        /// what makes Invoke pick this overload.
        /// </summary>
        [ShadowingAttribute("AddAds@1")]
        public ActionResult AddAds(Ads ads) {
            Type[] tp = new Type[1];
            object[] ps = new object[1];
            tp[0] = typeof(MvcShop.Models.Ads);
            ps[0] = ads;
            return ((ActionResult)(m_privateObject.Invoke("AddAds", tp, ps)));
        }

        [ShadowingAttribute("EditAds@1")]
        public ActionResult EditAds(int id) {
            Type[] tp = new Type[1];
            object[] ps = new object[1];
            tp[0] = typeof(int);
            ps[0] = id;
            return ((ActionResult)(m_privateObject.Invoke("EditAds", tp, ps)));
        }

        /// <summary>
        /// Has the same name and argument count as EditAds(int). Only the Ads entry in the type
        /// array separates the two, so a wrong type here would reach the other overload or match
        /// nothing.
        /// </summary>
        [ShadowingAttribute("EditAds@1")]
        public ActionResult EditAds(Ads ads) {
            Type[] tp = new Type[1];
            object[] ps = new object[1];
            tp[0] = typeof(MvcShop.Models.Ads);
            ps[0] = ads;
            return ((ActionResult)(m_privateObject.Invoke("EditAds", tp, ps)));
        }

        [ShadowingAttribute("HandleAds@1")]
        public ActionResult HandleAds(int id) {
            Type[] tp = new Type[1];
            object[] ps = new object[1];
            tp[0] = typeof(int);
            ps[0] = id;
            return ((ActionResult)(m_privateObject.Invoke("HandleAds", tp, ps)));
        }

        [ShadowingAttribute("DeleteAds@1")]
        public ActionResult DeleteAds(int id) {
            Type[] tp = new Type[1];
            object[] ps = new object[1];
            tp[0] = typeof(int);
            ps[0] = id;
            return ((ActionResult)(m_privateObject.Invoke("DeleteAds", tp, ps)));
        }

        [ShadowingAttribute("AdPList@0")]
        public ActionResult AdPList() {
            Type[] tp = new Type[0];
            object[] ps = new object[0];
            return ((ActionResult)(m_privateObject.Invoke("AdPList", tp, ps)));
        }

        [ShadowingAttribute("AddAdP@2")]
        public ActionResult AddAdP(AdPosition adP, int Redirect) {
            // Types and values must follow the target's parameter order, adP first and then
            // Redirect. Redirect is boxed into the object array.
            Type[] tp = new Type[2];
            object[] ps = new object[2];
            tp[0] = typeof(MvcShop.Models.AdPosition);
            tp[1] = typeof(int);
            ps[0] = adP;
            ps[1] = Redirect;
            return ((ActionResult)(m_privateObject.Invoke("AddAdP", tp, ps)));
        }

        [ShadowingAttribute("EditAdP@1")]
        public ActionResult EditAdP(AdPosition adP) {
            Type[] tp = new Type[1];
            object[] ps = new object[1];
            tp[0] = typeof(MvcShop.Models.AdPosition);
            ps[0] = adP;
            return ((ActionResult)(m_privateObject.Invoke("EditAdP", tp, ps)));
        }

        [ShadowingAttribute("DeleteAdP@1")]
        public ActionResult DeleteAdP(int id) {
            Type[] tp = new Type[1];
            object[] ps = new object[1];
            tp[0] = typeof(int);
            ps[0] = id;
            return ((ActionResult)(m_privateObject.Invoke("DeleteAdP", tp, ps)));
        }

        [ShadowingAttribute("GetCacheAdP@0")]
        public SelectList GetCacheAdP() {
            Type[] tp = new Type[0];
            object[] ps = new object[0];
            return ((SelectList)(m_privateObject.Invoke("GetCacheAdP", tp, ps)));
        }

        [ShadowingAttribute("_adPRepository")]
        public IAdPositionRepository<AdPosition> _adPRepository {
            get {
                // The raw field value is read first. It would be wrapped through the declared
                // type's static AttachShadow only if that type derived from BaseShadow; otherwise
                // it is cast back to the repository interface unchanged.
                object o = m_privateObject.GetField("_adPRepository");
                if (typeof(IAdPositionRepository<AdPosition>).IsSubclassOf(typeof(BaseShadow))) {
                    Type tp = typeof(IAdPositionRepository<AdPosition>);
                    MethodInfo m = tp.GetMethod("AttachShadow");
                    object[] p = new object[1];
                    p[0] = o;
                    o = m.Invoke(null, p);
                }
                return ((IAdPositionRepository<AdPosition>)(o));
            }
            set {
                // Writes the controller's private field directly, so a stub repository can be put
                // in place before calling an action that uses it.
                m_privateObject.SetField("_adPRepository", value);
            }
        }

        [ShadowingAttribute("_adsRepository")]
        public IAdsRepository<Ads> _adsRepository {
            get {
                // Follows the same read-then-maybe-wrap path as _adPRepository, here keyed on the
                // Ads repository interface.
                object o = m_privateObject.GetField("_adsRepository");
                if (typeof(IAdsRepository<Ads>).IsSubclassOf(typeof(BaseShadow))) {
                    Type tp = typeof(IAdsRepository<Ads>);
                    MethodInfo m = tp.GetMethod("AttachShadow");
                    object[] p = new object[1];
                    p[0] = o;
                    o = m.Invoke(null, p);
                }
                return ((IAdsRepository<Ads>)(o));
            }
            set {
                m_privateObject.SetField("_adsRepository", value);
            }
        }

        [ShadowingAttribute("_msCache")]
        public IMsCache _msCache {
            get {
                // The cache field is cast straight to IMsCache with no shadow-wrapping check.
                return ((IMsCache)(m_privateObject.GetField("_msCache")));
            }
            set {
                m_privateObject.SetField("_msCache", value);
            }
        }
    }
}
