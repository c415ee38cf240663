/*
 * Gives tests reflective access to the non-public members of
 * MvcShop.MVC.Controllers.HomeController. A static PrivateType locates the target type by name.
 * Each instance wraps one controller object in a PrivateObject, handed to the base accessor class
 * and used here as the inherited m_privateObject. Each action method packs a parameter-type array
 * and a matching argument array, calls the controller method of the same name, and casts the
 * result to ActionResult. The field properties read the controller's private repository, service
 * and cache fields, and two of them also write them, so a test can inspect or swap a dependency
 * before invoking an action.
 */
namespace MvcShop.MVC.Controllers {
    
    
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("MvcShop.MVC.Controllers.HomeController")]
    public class HomeController_Accessor : BaseController_Accessor {
        
        /// <summary>
        /// Shared by every instance and by AttachShadow, and built once by the static constructor,
        /// so all wrappers resolve members against the same target type.
        /// </summary>
        protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        
        static HomeController_Accessor() {
            // The assembly display name and full type name are plain strings, so renaming the
            // controller or its assembly breaks this lookup at run time rather than at compile
            // time.
            m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Controllers.HomeController");
        }
        
        /// <summary>
        /// Takes an already built PrivateObject; AttachShadow builds one around an existing
        /// controller using the shared PrivateType.
        /// </summary>
        public HomeController_Accessor(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
                base(a) {
        }
        
        public static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Pairs the given controller object with m_privateType, so later member lookups are made
        /// against HomeController's declared members rather than only the runtime type's public
        /// surface.
        /// </summary>
        public static HomeController_Accessor AttachShadow(object a) {
            return new HomeController_Accessor(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Index@0")]
        public global::System.Web.Mvc.ActionResult Index() {
            // Invoke chooses the overload from the type array, not from the argument values; an
            // empty array binds to the parameterless Index, and the same pattern holds for the
            // other parameterless actions below.
            global::System.Type[] types = new global::System.Type[0];
            object[] args = new object[0];
            // The cast throws InvalidCastException if the invoked method returns something that is
            // not an ActionResult, while a null result passes through as null.
            return ((global::System.Web.Mvc.ActionResult)(m_privateObject.Invoke("Index", types, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Bargain@0")]
        public global::System.Web.Mvc.ActionResult Bargain() {
            global::System.Type[] types = new global::System.Type[0];
            object[] args = new object[0];
            return ((global::System.Web.Mvc.ActionResult)(m_privateObject.Invoke("Bargain", types, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("HotSell@0")]
        public global::System.Web.Mvc.ActionResult HotSell() {
            global::System.Type[] types = new global::System.Type[0];
            object[] args = new object[0];
            return ((global::System.Web.Mvc.ActionResult)(m_privateObject.Invoke("HotSell", types, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("HotNews@0")]
        public global::System.Web.Mvc.ActionResult HotNews() {
            global::System.Type[] types = new global::System.Type[0];
            object[] args = new object[0];
            return ((global::System.Web.Mvc.ActionResult)(m_privateObject.Invoke("HotNews", types, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DefaultCategorise@0")]
        public global::System.Web.Mvc.ActionResult DefaultCategorise() {
            global::System.Type[] types = new global::System.Type[0];
            object[] args = new object[0];
            return ((global::System.Web.Mvc.ActionResult)(m_privateObject.Invoke("DefaultCategorise", types, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Recommend@0")]
        public global::System.Web.Mvc.ActionResult Recommend() {
            global::System.Type[] types = new global::System.Type[0];
            object[] args = new object[0];
            return ((global::System.Web.Mvc.ActionResult)(m_privateObject.Invoke("Recommend", types, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("JustShelves@0")]
        public global::System.Web.Mvc.ActionResult JustShelves() {
            global::System.Type[] types = new global::System.Type[0];
            object[] args = new object[0];
            return ((global::System.Web.Mvc.ActionResult)(m_privateObject.Invoke("JustShelves", types, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DefaultOnlinePoll@0")]
        public global::System.Web.Mvc.ActionResult DefaultOnlinePoll() {
            global::System.Type[] types = new global::System.Type[0];
            object[] args = new object[0];
            return ((global::System.Web.Mvc.ActionResult)(m_privateObject.Invoke("DefaultOnlinePoll", types, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("HeadlePoll@1")]
        public global::System.Web.Mvc.ActionResult HeadlePoll(int[] PollOptionId) {
            global::System.Type[] types = new global::System.Type[1];
            object[] args = new object[1];
            // The parameter type is stated explicitly, so the call still binds to the int[]
            // overload when PollOptionId is null and the argument itself carries no type. Example:
            // HeadlePoll(new[] { 3, 7 }) sends types [int[]] and args [[3, 7]].
            types[0] = typeof(int[]);
            args[0] = PollOptionId;
            return ((global::System.Web.Mvc.ActionResult)(m_privateObject.Invoke("HeadlePoll", types, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Sitemap@0")]
        public global::System.Web.Mvc.ActionResult Sitemap() {
            global::System.Type[] types = new global::System.Type[0];
            object[] args = new object[0];
            return ((global::System.Web.Mvc.ActionResult)(m_privateObject.Invoke("Sitemap", types, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("About@0")]
        public global::System.Web.Mvc.ActionResult About() {
            global::System.Type[] types = new global::System.Type[0];
            object[] args = new object[0];
            return ((global::System.Web.Mvc.ActionResult)(m_privateObject.Invoke("About", types, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_productRepository")]
        public global::MvcShop.Models.Repositories.IProductRepository<global::MvcShop.Models.Product> _productRepository {
            get {
                // The field is read by name, so a renamed or removed field in the controller fails
                // only when this getter runs.
                object fieldValue = m_privateObject.GetField("_productRepository");
                global::System.Type fieldType = typeof(global::MvcShop.Models.Repositories.IProductRepository<global::MvcShop.Models.Product>);
                // When the declared field type is itself a shadow accessor, the raw value is
                // passed to that type's static AttachShadow, so the caller gets a wrapper instead
                // of the bare object. Otherwise the value is returned unchanged.
                if (fieldType.IsSubclassOf(typeof(global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow))) {
                    global::System.Reflection.MethodInfo method = fieldType.GetMethod("AttachShadow");
                    object[] methodParams = new object[1];
                    methodParams[0] = fieldValue;
                    fieldValue = method.Invoke(null, methodParams);
                }
                // A field holding an object that does not implement IProductRepository<Product>
                // makes this cast throw, and a null field comes back as null.
                return ((global::MvcShop.Models.Repositories.IProductRepository<global::MvcShop.Models.Product>)(fieldValue));
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_categoryRepository")]
        public global::MvcShop.Models.Repositories.ICategoryRepository<global::MvcShop.Models.Category> _categoryRepository {
            get {
                // Follows the same read, optional wrap and cast sequence as _productRepository,
                // for the category repository field.
                object fieldValue = m_privateObject.GetField("_categoryRepository");
                global::System.Type fieldType = typeof(global::MvcShop.Models.Repositories.ICategoryRepository<global::MvcShop.Models.Category>);
                if (fieldType.IsSubclassOf(typeof(global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow))) {
                    global::System.Reflection.MethodInfo method = fieldType.GetMethod("AttachShadow");
                    object[] methodParams = new object[1];
                    methodParams[0] = fieldValue;
                    fieldValue = method.Invoke(null, methodParams);
                }
                return ((global::MvcShop.Models.Repositories.ICategoryRepository<global::MvcShop.Models.Category>)(fieldValue));
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_productsService")]
        public global::MvcShop.Models.Services.IProductsService _productsService {
            get {
                // This field is returned straight from GetField with no shadow check, so the
                // stored service object comes back as is.
                return ((global::MvcShop.Models.Services.IProductsService)(m_privateObject.GetField("_productsService")));
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_newsRepository")]
        public global::MvcShop.Models.Repositories.INewsRepository<global::MvcShop.Models.News> _newsRepository {
            get {
                // Same read, optional wrap and cast sequence, for the news repository field.
                object fieldValue = m_privateObject.GetField("_newsRepository");
                global::System.Type fieldType = typeof(global::MvcShop.Models.Repositories.INewsRepository<global::MvcShop.Models.News>);
                if (fieldType.IsSubclassOf(typeof(global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow))) {
                    global::System.Reflection.MethodInfo method = fieldType.GetMethod("AttachShadow");
                    object[] methodParams = new object[1];
                    methodParams[0] = fieldValue;
                    fieldValue = method.Invoke(null, methodParams);
                }
                return ((global::MvcShop.Models.Repositories.INewsRepository<global::MvcShop.Models.News>)(fieldValue));
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_oPollRepository")]
        public global::MvcShop.Models.Repositories.IOnlinePollRepository<global::MvcShop.Models.OnlinePoll> _oPollRepository {
            get {
                // Same sequence again, for the online poll repository field.
                object fieldValue = m_privateObject.GetField("_oPollRepository");
                global::System.Type fieldType = typeof(global::MvcShop.Models.Repositories.IOnlinePollRepository<global::MvcShop.Models.OnlinePoll>);
                if (fieldType.IsSubclassOf(typeof(global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow))) {
                    global::System.Reflection.MethodInfo method = fieldType.GetMethod("AttachShadow");
                    object[] methodParams = new object[1];
                    methodParams[0] = fieldValue;
                    fieldValue = method.Invoke(null, methodParams);
                }
                return ((global::MvcShop.Models.Repositories.IOnlinePollRepository<global::MvcShop.Models.OnlinePoll>)(fieldValue));
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_pollOpRepository")]
        public global::MvcShop.Models.Repositories.IPollOptionRepository<global::MvcShop.Models.PollOption> _pollOpRepository {
            get {
                // Read path matches the other repository properties; only this repository property
                // also has a setter.
                object fieldValue = m_privateObject.GetField("_pollOpRepository");
                global::System.Type fieldType = typeof(global::MvcShop.Models.Repositories.IPollOptionRepository<global::MvcShop.Models.PollOption>);
                if (fieldType.IsSubclassOf(typeof(global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow))) {
                    global::System.Reflection.MethodInfo method = fieldType.GetMethod("AttachShadow");
                    object[] methodParams = new object[1];
                    methodParams[0] = fieldValue;
                    fieldValue = method.Invoke(null, methodParams);
                }
                return ((global::MvcShop.Models.Repositories.IPollOptionRepository<global::MvcShop.Models.PollOption>)(fieldValue));
            }
            set {
                // Writes the controller's private field directly, so a test can put a substitute
                // repository in place before calling an action. The value has to be assignable to
                // the field's declared type for the reflective write to succeed.
                m_privateObject.SetField("_pollOpRepository", value);
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_msCache")]
        public global::MvcShop.Core.Architecture.Cache.IMsCache _msCache {
            get {
                // Read without any shadow wrapping, so the cache object is returned exactly as the
                // controller holds it.
                return ((global::MvcShop.Core.Architecture.Cache.IMsCache)(m_privateObject.GetField("_msCache")));
            }
            set {
                // The replacement stays on this controller instance, and every later call made
                // through the same wrapper sees the new cache.
                m_privateObject.SetField("_msCache", value);
            }
        }
    }
}
