/*
 * Gives unit tests access to the storefront product controller's non-public actions, helper
 * methods, repository fields and static page size through MSTest reflection wrappers. A static
 * constructor resolves the controller type, and each instance hands its wrapped controller to
 * BaseController_Accessor's constructor. Each method builds a parameter type array and an argument
 * array in signature order, invokes the member by name and casts the result to the declared return
 * type. Settable field properties let a test plug in repositories or a service before calling an
 * action, then read the resulting view data back.
 */
namespace MvcShop.MVC.Controllers
{
    using System;
    using System.Web.Mvc;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using MvcShop.MVC;
    using MvcShop.MVC.Controllers;
    using MvcShop.Models;
    using System.Collections.Generic;
    using MvcShop.Models.Repositories;
    using MvcShop.Models.Services;
    using MvcShop.Models.ViewDataModels;
    
    
    /// <summary>
    /// Names the product controller as the shadowed type, matching the type string resolved in the
    /// static constructor.
    /// </summary>
    [ShadowingAttribute(@"MvcShop.MVC.Controllers.ProductController")]
    public class ProductController_Accessor : BaseController_Accessor {

        /// <summary>
        /// Declared again in this class, so the static members here use the product controller's
        /// type.
        /// </summary>
        protected static PrivateType m_privateType;
        
        /// <summary>
        /// Resolved once, before first use; a missing assembly or type makes every later use of
        /// this class fail with a TypeInitializationException.
        /// </summary>
        static ProductController_Accessor() {
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Controllers.ProductController");
        }
        
        /// <summary>
        /// The target PrivateObject is handed to the base accessor, which supplies the
        /// m_privateObject used by every forwarding call here.
        /// </summary>
        public ProductController_Accessor(PrivateObject target) : 
                base(target) {
        }
        
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Binds the given controller object to the product controller type, so member lookups use
        /// that type's declared, including non-public, members.
        /// </summary>
        public static ProductController_Accessor AttachShadow(object target) {
            return new ProductController_Accessor(new PrivateObject(target, m_privateType));
        }
        
        /// <summary>
        /// Two ints in signature order: for example category 3 and product 7 give types {int, int}
        /// and args {3, 7}, with each value boxed into the object array.
        /// </summary>
        [ShadowingAttribute(@"Index@2")]
        public ActionResult Index(int gategoryId, int productId) {
            Type[] parameterTypes = new Type[2];
            object[] args = new object[2];
            parameterTypes[0] = typeof(int);
            parameterTypes[1] = typeof(int);
            args[0] = gategoryId;
            args[1] = productId;
            // Throws InvalidCastException if the invoked method's result is not an ActionResult.
            return ((ActionResult)(m_privateObject.Invoke("Index", parameterTypes, args)));
        }
        
        [ShadowingAttribute(@"ListHotSell@1")]
        public ActionResult ListHotSell(int id) {
            Type[] parameterTypes = new Type[1];
            object[] args = new object[1];
            parameterTypes[0] = typeof(int);
            args[0] = id;
            return ((ActionResult)(m_privateObject.Invoke("ListHotSell", parameterTypes, args)));
        }
        
        /// <summary>
        /// Empty arrays pick the parameterless ShoppingCart; the two-int overload below is chosen
        /// only when both int types are supplied.
        /// </summary>
        [ShadowingAttribute(@"ShoppingCart@0")]
        public ActionResult ShoppingCart() {
            Type[] parameterTypes = new Type[0];
            object[] args = new object[0];
            return ((ActionResult)(m_privateObject.Invoke("ShoppingCart", parameterTypes, args)));
        }
        
        /// <summary>
        /// The type array {int, int} separates this overload from the parameterless one; id comes
        /// first, then quantity.
        /// </summary>
        [ShadowingAttribute(@"ShoppingCart@2")]
        public ActionResult ShoppingCart(int id, int quantity) {
            Type[] parameterTypes = new Type[2];
            object[] args = new object[2];
            parameterTypes[0] = typeof(int);
            parameterTypes[1] = typeof(int);
            args[0] = id;
            args[1] = quantity;
            return ((ActionResult)(m_privateObject.Invoke("ShoppingCart", parameterTypes, args)));
        }
        
        [ShadowingAttribute(@"DelProductToCart@1")]
        public ActionResult DelProductToCart(int id) {
            Type[] parameterTypes = new Type[1];
            object[] args = new object[1];
            parameterTypes[0] = typeof(int);
            args[0] = id;
            return ((ActionResult)(m_privateObject.Invoke("DelProductToCart", parameterTypes, args)));
        }
        
        /// <summary>
        /// No arguments, so both arrays are empty.
        /// </summary>
        [ShadowingAttribute(@"DelAllCart@0")]
        public ActionResult DelAllCart() {
            Type[] parameterTypes = new Type[0];
            object[] args = new object[0];
            return ((ActionResult)(m_privateObject.Invoke("DelAllCart", parameterTypes, args)));
        }
        
        /// <summary>
        /// Order matters because both parameters are int: swapping id and page would still match
        /// the signature but pass the wrong values.
        /// </summary>
        [ShadowingAttribute(@"UserRemark@2")]
        public ActionResult UserRemark(int id, int page) {
            Type[] parameterTypes = new Type[2];
            object[] args = new object[2];
            parameterTypes[0] = typeof(int);
            parameterTypes[1] = typeof(int);
            args[0] = id;
            args[1] = page;
            return ((ActionResult)(m_privateObject.Invoke("UserRemark", parameterTypes, args)));
        }
        
        /// <summary>
        /// The picture name is passed as a string; typeof(string) lets a null value still resolve
        /// the overload.
        /// </summary>
        [ShadowingAttribute(@"ShowBigImg@1")]
        public ActionResult ShowBigImg(string pic) {
            Type[] parameterTypes = new Type[1];
            object[] args = new object[1];
            parameterTypes[0] = typeof(string);
            args[0] = pic;
            return ((ActionResult)(m_privateObject.Invoke("ShowBigImg", parameterTypes, args)));
        }
        
        /// <summary>
        /// Returns a string rather than an ActionResult, so the result is cast to string; a null
        /// return passes through as null.
        /// </summary>
        [ShadowingAttribute(@"GetContentType@1")]
        public string GetContentType(string filename) {
            Type[] parameterTypes = new Type[1];
            object[] args = new object[1];
            parameterTypes[0] = typeof(string);
            args[0] = filename;
            return ((string)(m_privateObject.Invoke("GetContentType", parameterTypes, args)));
        }
        
        /// <summary>
        /// Forwards a single int id, following the same pattern as the other one-int actions.
        /// </summary>
        [ShadowingAttribute(@"AddTestPro@1")]
        public ActionResult AddTestPro(int id) {
            Type[] parameterTypes = new Type[1];
            object[] args = new object[1];
            parameterTypes[0] = typeof(int);
            args[0] = id;
            return ((ActionResult)(m_privateObject.Invoke("AddTestPro", parameterTypes, args)));
        }
        
        [ShadowingAttribute(@"AddTestRem@1")]
        public ActionResult AddTestRem(int id) {
            Type[] parameterTypes = new Type[1];
            object[] args = new object[1];
            parameterTypes[0] = typeof(int);
            args[0] = id;
            return ((ActionResult)(m_privateObject.Invoke("AddTestRem", parameterTypes, args)));
        }
        
        /// <summary>
        /// Three parameters of mixed type, int, string and int, must appear in exactly this order
        /// in both arrays, for example id 5, name "pen", category 2 gives types {int, string, int}
        /// and args {5, "pen", 2}.
        /// </summary>
        [ShadowingAttribute(@"GetPCookies@3")]
        public List<ProductList> GetPCookies(int id, string productName, int gategoryId) {
            Type[] parameterTypes = new Type[3];
            object[] args = new object[3];
            parameterTypes[0] = typeof(int);
            parameterTypes[1] = typeof(string);
            parameterTypes[2] = typeof(int);
            args[0] = id;
            args[1] = productName;
            args[2] = gategoryId;
            // Cast to List<ProductList>; a null result passes through as null.
            return ((List<ProductList>)(m_privateObject.Invoke("GetPCookies", parameterTypes, args)));
        }
        
        /// <summary>
        /// Takes a Product and returns a ShoppingProduct, so the type array carries typeof(Product)
        /// and the result is cast to ShoppingProduct.
        /// </summary>
        [ShadowingAttribute(@"CreateSP@1")]
        public ShoppingProduct CreateSP(Product product) {
            Type[] parameterTypes = new Type[1];
            object[] args = new object[1];
            parameterTypes[0] = typeof(Product);
            args[0] = product;
            return ((ShoppingProduct)(m_privateObject.Invoke("CreateSP", parameterTypes, args)));
        }
        
        /// <summary>
        /// Invokes the property's get accessor by its method name, so getter logic runs, unlike
        /// _productsData, which reads the field directly.
        /// </summary>
        [ShadowingAttribute(@"ProductsData")]
        public FrontProductViewData ProductsData {
            [ShadowingAttribute(@"get_ProductsData@0")]
            get {
                Type[] parameterTypes = new Type[0];
                object[] args = new object[0];
                return ((FrontProductViewData)(m_privateObject.Invoke("get_ProductsData", parameterTypes, args)));
            }
        }
        
        /// <summary>
        /// Returns the repository object the controller currently holds, cast to its interface.
        /// </summary>
        [ShadowingAttribute(@"_productRepository")]
        public IProductRepository<Product> _productRepository {
            get {
                object field = m_privateObject.GetField("_productRepository");
                Type fieldType = typeof(IProductRepository<Product>);
                if (fieldType.IsSubclassOf(typeof(BaseShadow))) {
                    System.Reflection.MethodInfo attachShadow = fieldType.GetMethod("AttachShadow");
                    object[] attachArgs = new object[1];
                    attachArgs[0] = field;
                    field = attachShadow.Invoke(null, attachArgs);
                }
                return ((IProductRepository<Product>)(field));
            }
            // Assigning here replaces the controller's own repository, so later forwarded actions
            // run against whatever object the test supplied.
            set {
                m_privateObject.SetField("_productRepository", value);
            }
        }
        
        /// <summary>
        /// Same read and write pattern as the product repository, for the image repository field.
        /// </summary>
        [ShadowingAttribute(@"_productImageRepository")]
        public IProduct_ImageRepository<Product_Image> _productImageRepository {
            get {
                object field = m_privateObject.GetField("_productImageRepository");
                Type fieldType = typeof(IProduct_ImageRepository<Product_Image>);
                if (fieldType.IsSubclassOf(typeof(BaseShadow))) {
                    System.Reflection.MethodInfo attachShadow = fieldType.GetMethod("AttachShadow");
                    object[] attachArgs = new object[1];
                    attachArgs[0] = field;
                    field = attachShadow.Invoke(null, attachArgs);
                }
                return ((IProduct_ImageRepository<Product_Image>)(field));
            }
            set {
                m_privateObject.SetField("_productImageRepository", value);
            }
        }
        
        /// <summary>
        /// Reads or replaces the product property repository field by name; the name string must
        /// match the controller's field exactly.
        /// </summary>
        [ShadowingAttribute(@"_product_propertyRepository")]
        public IProduct_propertyRepository<Product_property> _product_propertyRepository {
            get {
                object field = m_privateObject.GetField("_product_propertyRepository");
                Type fieldType = typeof(IProduct_propertyRepository<Product_property>);
                if (fieldType.IsSubclassOf(typeof(BaseShadow))) {
                    System.Reflection.MethodInfo attachShadow = fieldType.GetMethod("AttachShadow");
                    object[] attachArgs = new object[1];
                    attachArgs[0] = field;
                    field = attachShadow.Invoke(null, attachArgs);
                }
                return ((IProduct_propertyRepository<Product_property>)(field));
            }
            set {
                m_privateObject.SetField("_product_propertyRepository", value);
            }
        }
        
        /// <summary>
        /// Covers the field named _ppcRepository, typed as the property content repository
        /// interface.
        /// </summary>
        [ShadowingAttribute(@"_ppcRepository")]
        public IProduct_propertys_contentRepository<Product_propertys_content> _ppcRepository {
            get {
                object field = m_privateObject.GetField("_ppcRepository");
                Type fieldType = typeof(IProduct_propertys_contentRepository<Product_propertys_content>);
                if (fieldType.IsSubclassOf(typeof(BaseShadow))) {
                    System.Reflection.MethodInfo attachShadow = fieldType.GetMethod("AttachShadow");
                    object[] attachArgs = new object[1];
                    attachArgs[0] = field;
                    field = attachShadow.Invoke(null, attachArgs);
                }
                return ((IProduct_propertys_contentRepository<Product_propertys_content>)(field));
            }
            set {
                m_privateObject.SetField("_ppcRepository", value);
            }
        }
        
        /// <summary>
        /// Plain field read with a single cast to the service interface.
        /// </summary>
        [ShadowingAttribute(@"_productsService")]
        public IProductsService _productsService {
            get {
                return ((IProductsService)(m_privateObject.GetField("_productsService")));
            }
            set {
                m_privateObject.SetField("_productsService", value);
            }
        }
        
        /// <summary>
        /// Exposes the remark repository field for reading or substitution.
        /// </summary>
        [ShadowingAttribute(@"_remarkRepository")]
        public IRemarkRepository<Remark> _remarkRepository {
            get {
                object field = m_privateObject.GetField("_remarkRepository");
                Type fieldType = typeof(IRemarkRepository<Remark>);
                if (fieldType.IsSubclassOf(typeof(BaseShadow))) {
                    System.Reflection.MethodInfo attachShadow = fieldType.GetMethod("AttachShadow");
                    object[] attachArgs = new object[1];
                    attachArgs[0] = field;
                    field = attachShadow.Invoke(null, attachArgs);
                }
                return ((IRemarkRepository<Remark>)(field));
            }
            set {
                m_privateObject.SetField("_remarkRepository", value);
            }
        }
        
        /// <summary>
        /// Direct field access to the stored view data, bypassing the ProductsData getter.
        /// </summary>
        [ShadowingAttribute(@"_productsData")]
        public FrontProductViewData _productsData {
            get {
                return ((FrontProductViewData)(m_privateObject.GetField("_productsData")));
            }
            set {
                m_privateObject.SetField("_productsData", value);
            }
        }
        
        /// <summary>
        /// Read through the shared PrivateType, so no controller instance is needed; the unboxing
        /// cast requires the field to hold an int.
        /// </summary>
        [ShadowingAttribute(@"pageSize")]
        public static int pageSize {
            get {
                return ((int)(m_privateType.GetStaticField("pageSize")));
            }
        }
    }
}
