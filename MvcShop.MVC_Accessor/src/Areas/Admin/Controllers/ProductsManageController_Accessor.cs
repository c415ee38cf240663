namespace MvcShop.MVC.Areas.Admin.Controllers
{
    using System;
    using System.Web;
    using System.Web.Mvc;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using MvcShop.Core;
    using MvcShop.Models;
    using MvcShop.Models.Repositories;
    using MvcShop.Models.Services;
    using MvcShop.Models.ViewDataModels;
    using MvcShop.MVC.Areas.Admin.Controllers;
    using MvcShop.MVC.Services;
    using System.Web.Routing;
    using System.Web.SessionState;
    
    
    /// <summary>
    ///ProductsManageController 的承载类
    ///</summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadow.ShadowClassGenerator" +
        "", "10.0.0.0")]
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("MvcShop.MVC.Areas.Admin.Controllers.ProductsManageController")]
    public class ProductsManageController_Accessor : BaseShadow {
        
        protected static PrivateType m_privateType;
        
        /// <summary>
        ///静态构造函数初始化为承载类的类型实例
        ///</summary>
        static ProductsManageController_Accessor() {
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Areas.Admin.Controllers.ProductsManageController");
        }
        
        /// <summary>
        ///初始化为承载类的新实例
        ///</summary>
        public ProductsManageController_Accessor(PrivateObject obj) : 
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
        public static ProductsManageController_Accessor AttachShadow(object instance) {
            return new ProductsManageController_Accessor(new PrivateObject(instance, m_privateType));
        }
        
        /// <summary>
        ///承载静态“pageSize”的Accessor
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("pageSize")]
        public static int pageSize {
            get {
                return ((int)(m_privateType.GetStaticField("pageSize")));
            }
        }
        
        /// <summary>
        ///承载“_productRepository”的Accessors
        ///       ///产品spu</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_productRepository")]
        public MvcShop.Models.Repositories.IProductRepository<MvcShop.Models.Product> _productRepository {
            get {
                object value = m_privateObject.GetField("_productRepository");
                Type fieldType = typeof(MvcShop.Models.Repositories.IProductRepository<MvcShop.Models.Product>);
                if (fieldType.IsSubclassOf(typeof(Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow))) {
                    System.Reflection.MethodInfo m = fieldType.GetMethod("AttachShadow");
                    object[] p = new object[] {
                            value};
                    value = m.Invoke(null, p);
                }
                return ((MvcShop.Models.Repositories.IProductRepository<MvcShop.Models.Product>)(value));
            }
            set {
                m_privateObject.SetField("_productRepository", value);
            }
        }
        
        /// <summary>
        ///承载“_productImageRepository”的Accessors
        ///       ///产品图片</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_productImageRepository")]
        public MvcShop.Models.Repositories.IProduct_ImageRepository<MvcShop.Models.Product_Image> _productImageRepository {
            get {
                object value = m_privateObject.GetField("_productImageRepository");
                Type fieldType = typeof(MvcShop.Models.Repositories.IProduct_ImageRepository<MvcShop.Models.Product_Image>);
                if (fieldType.IsSubclassOf(typeof(Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow))) {
                    System.Reflection.MethodInfo m = fieldType.GetMethod("AttachShadow");
                    object[] p = new object[] {
                            value};
                    value = m.Invoke(null, p);
                }
                return ((MvcShop.Models.Repositories.IProduct_ImageRepository<MvcShop.Models.Product_Image>)(value));
            }
            set {
                m_privateObject.SetField("_productImageRepository", value);
            }
        }
        
        /// <summary>
        ///承载“_product_propertyRepository”的Accessors
        ///       ///产品属性，大类属性</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_product_propertyRepository")]
        public MvcShop.Models.Repositories.IProduct_propertyRepository<MvcShop.Models.Product_property> _product_propertyRepository {
            get {
                object value = m_privateObject.GetField("_product_propertyRepository");
                Type fieldType = typeof(MvcShop.Models.Repositories.IProduct_propertyRepository<MvcShop.Models.Product_property>);
                if (fieldType.IsSubclassOf(typeof(Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow))) {
                    System.Reflection.MethodInfo m = fieldType.GetMethod("AttachShadow");
                    object[] p = new object[] {
                            value};
                    value = m.Invoke(null, p);
                }
                return ((MvcShop.Models.Repositories.IProduct_propertyRepository<MvcShop.Models.Product_property>)(value));
            }
            set {
                m_privateObject.SetField("_product_propertyRepository", value);
            }
        }
        
        /// <summary>
        ///承载“_ppcRepository”的Accessors
        ///       ///产品属性值，某个产品的某个属性的实际内容</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_ppcRepository")]
        public MvcShop.Models.Repositories.IProduct_propertys_contentRepository<MvcShop.Models.Product_propertys_content> _ppcRepository {
            get {
                object value = m_privateObject.GetField("_ppcRepository");
                Type fieldType = typeof(MvcShop.Models.Repositories.IProduct_propertys_contentRepository<MvcShop.Models.Product_propertys_content>);
                if (fieldType.IsSubclassOf(typeof(Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow))) {
                    System.Reflection.MethodInfo m = fieldType.GetMethod("AttachShadow");
                    object[] p = new object[] {
                            value};
                    value = m.Invoke(null, p);
                }
                return ((MvcShop.Models.Repositories.IProduct_propertys_contentRepository<MvcShop.Models.Product_propertys_content>)(value));
            }
            set {
                m_privateObject.SetField("_ppcRepository", value);
            }
        }
        
        /// <summary>
        ///承载“_productsService”的Accessors</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_productsService")]
        public MvcShop.Models.Services.IProductsService _productsService {
            get {
                return ((MvcShop.Models.Services.IProductsService)(m_privateObject.GetField("_productsService")));
            }
            set {
                m_privateObject.SetField("_productsService", value);
            }
        }
        
        /// <summary>
        ///承载“_productsData”的Accessors</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_productsData")]
        public MvcShop.Models.ViewDataModels.ProductsViewData _productsData {
            get {
                return ((MvcShop.Models.ViewDataModels.ProductsViewData)(m_privateObject.GetField("_productsData")));
            }
            set {
                m_privateObject.SetField("_productsData", value);
            }
        }
        
        /// <summary>
        ///承载“ProductsData”的Accessors
        ///       ///属性</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ProductsData")]
        public MvcShop.Models.ViewDataModels.ProductsViewData ProductsData {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_ProductsData@0")]
            get {
                object[] paramArray = new object[] {
                        };
                Type[] types = new Type[] {
                        };
                return ((MvcShop.Models.ViewDataModels.ProductsViewData)(m_privateObject.Invoke("get_ProductsData", types, paramArray)));
            }
        }
        
        /// <summary>
        ///承载“ManageProduct”的Accessors</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ManageProduct@1")]
        public ActionResult ManageProduct(Nullable<int> page) {
            object[] paramArray = new object[] {
                    page};
            Type[] types = new Type[] {
                    typeof(Nullable<int>)};
            return ((ActionResult)(m_privateObject.Invoke("ManageProduct", types, paramArray)));
        }
        
        /// <summary>
        ///承载“ManageProduct”的重载Accessors</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ManageProduct@1")]
        public ActionResult ManageProduct(string keyWord) {
            object[] paramArray = new object[] {
                    keyWord};
            Type[] types = new Type[] {
                    typeof(string)};
            return ((ActionResult)(m_privateObject.Invoke("ManageProduct", types, paramArray)));
        }
        
        /// <summary>
        ///承载“ManageProduct”的重载Accessors</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ManageProduct@2")]
        public ActionResult ManageProduct(Nullable<int> page, string keyWord) {
            object[] paramArray = new object[] {
                    page,
                    keyWord};
            Type[] types = new Type[] {
                    typeof(Nullable<int>),
                    typeof(string)};
            return ((ActionResult)(m_privateObject.Invoke("ManageProduct", types, paramArray)));
        }
        
        /// <summary>
        ///承载“NManageProduct”的Accessors</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("NManageProduct@0")]
        public ActionResult NManageProduct() {
            object[] paramArray = new object[] {
                    };
            Type[] types = new Type[] {
                    };
            return ((ActionResult)(m_privateObject.Invoke("NManageProduct", types, paramArray)));
        }
        
        /// <summary>
        ///承载“GetProductList”的Accessors</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetProductList@6")]
        public ActionResult GetProductList(int page, int rp, string sortname, string sortorder, string query, string qtype) {
            object[] paramArray = new object[] {
                    page,
                    rp,
                    sortname,
                    sortorder,
                    query,
                    qtype};
            Type[] types = new Type[] {
                    typeof(int),
                    typeof(int),
                    typeof(string),
                    typeof(string),
                    typeof(string),
                    typeof(string)};
            return ((ActionResult)(m_privateObject.Invoke("GetProductList", types, paramArray)));
        }
        
        /// <summary>
        ///承载“ListProduct_propertys”的Accessors</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ListProduct_propertys@1")]
        public ActionResult ListProduct_propertys(Nullable<int> page) {
            object[] paramArray = new object[] {
                    page};
            Type[] types = new Type[] {
                    typeof(Nullable<int>)};
            return ((ActionResult)(m_privateObject.Invoke("ListProduct_propertys", types, paramArray)));
        }
        
        /// <summary>
        ///承载“AddPP”的Accessors</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("AddPP@0")]
        public ActionResult AddPP() {
            object[] paramArray = new object[] {
                    };
            Type[] types = new Type[] {
                    };
            return ((ActionResult)(m_privateObject.Invoke("AddPP", types, paramArray)));
        }
        
        /// <summary>
        ///承载“AddPP”的重载Accessors</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("AddPP@1")]
        public ActionResult AddPP(MvcShop.Models.Product_property pproperty) {
            object[] paramArray = new object[] {
                    pproperty};
            Type[] types = new Type[] {
                    typeof(MvcShop.Models.Product_property)};
            return ((ActionResult)(m_privateObject.Invoke("AddPP", types, paramArray)));
        }
        
        /// <summary>
        ///承载“EditPP”的Accessors</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("EditPP@1")]
        public ActionResult EditPP(int id) {
            object[] paramArray = new object[] {
                    id};
            Type[] types = new Type[] {
                    typeof(int)};
            return ((ActionResult)(m_privateObject.Invoke("EditPP", types, paramArray)));
        }
        
        /// <summary>
        ///承载“EditPP”的重载Accessors</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("EditPP@1")]
        public ActionResult EditPP(MvcShop.Models.Product_property pproperty) {
            object[] paramArray = new object[] {
                    pproperty};
            Type[] types = new Type[] {
                    typeof(MvcShop.Models.Product_property)};
            return ((ActionResult)(m_privateObject.Invoke("EditPP", types, paramArray)));
        }
        
        /// <summary>
        ///承载“DeletePP”的Accessors</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DeletePP@1")]
        public ActionResult DeletePP(int id) {
            object[] paramArray = new object[] {
                    id};
            Type[] types = new Type[] {
                    typeof(int)};
            return ((ActionResult)(m_privateObject.Invoke("DeletePP", types, paramArray)));
        }
        
        /// <summary>
        ///承载“AddProduct”的Accessors</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("AddProduct@0")]
        public ActionResult AddProduct() {
            object[] paramArray = new object[] {
                    };
            Type[] types = new Type[] {
                    };
            return ((ActionResult)(m_privateObject.Invoke("AddProduct", types, paramArray)));
        }
        
        /// <summary>
        ///承载“AddProduct”的重载Accessors</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("AddProduct@1")]
        public ActionResult AddProduct(MvcShop.Models.Product product) {
            object[] paramArray = new object[] {
                    product};
            Type[] types = new Type[] {
                    typeof(MvcShop.Models.Product)};
            return ((ActionResult)(m_privateObject.Invoke("AddProduct", types, paramArray)));
        }
        
        /// <summary>
        ///承载“Edit”的Accessors</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Edit@1")]
        public ActionResult Edit(int id) {
            object[] paramArray = new object[] {
                    id};
            Type[] types = new Type[] {
                    typeof(int)};
            return ((ActionResult)(m_privateObject.Invoke("Edit", types, paramArray)));
        }
        
        /// <summary>
        ///承载“Edit”的重载Accessors</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Edit@1")]
        public ActionResult Edit(MvcShop.Models.Product product) {
            object[] paramArray = new object[] {
                    product};
            Type[] types = new Type[] {
                    typeof(MvcShop.Models.Product)};
            return ((ActionResult)(m_privateObject.Invoke("Edit", types, paramArray)));
        }
        
        /// <summary>
        ///承载“Details”的Accessors</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Details@1")]
        public ActionResult Details(int id) {
            object[] paramArray = new object[] {
                    id};
            Type[] types = new Type[] {
                    typeof(int)};
            return ((ActionResult)(m_privateObject.Invoke("Details", types, paramArray)));
        }
        
        /// <summary>
        ///承载“Delete”的Accessors</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Delete@1")]
        public ActionResult Delete(int id) {
            object[] paramArray = new object[] {
                    id};
            Type[] types = new Type[] {
                    typeof(int)};
            return ((ActionResult)(m_privateObject.Invoke("Delete", types, paramArray)));
        }
        
        /// <summary>
        ///承载“Delete”的重载Accessors</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Delete@1")]
        public ActionResult Delete(string productId) {
            object[] paramArray = new object[] {
                    productId};
            Type[] types = new Type[] {
                    typeof(string)};
            return ((ActionResult)(m_privateObject.Invoke("Delete", types, paramArray)));
        }
        
        /// <summary>
        ///承载“GetImages”的Accessors</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetImages@1")]
        public ActionResult GetImages(int id) {
            object[] paramArray = new object[] {
                    id};
            Type[] types = new Type[] {
                    typeof(int)};
            return ((ActionResult)(m_privateObject.Invoke("GetImages", types, paramArray)));
        }
        
        /// <summary>
        ///承载“AddProductImages”的Accessors</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("AddProductImages@1")]
        public ActionResult AddProductImages(int id) {
            object[] paramArray = new object[] {
                    id};
            Type[] types = new Type[] {
                    typeof(int)};
            return ((ActionResult)(m_privateObject.Invoke("AddProductImages", types, paramArray)));
        }
        
        /// <summary>
        ///承载“DeleteImage”的Accessors</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DeleteImage@1")]
        public ActionResult DeleteImage(int id) {
            object[] paramArray = new object[] {
                    id};
            Type[] types = new Type[] {
                    typeof(int)};
            return ((ActionResult)(m_privateObject.Invoke("DeleteImage", types, paramArray)));
        }
        
        /// <summary>
        ///承载“AddPPC”的Accessors</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("AddPPC@1")]
        public ActionResult AddPPC(MvcShop.Models.Product_propertys_content ppc) {
            object[] paramArray = new object[] {
                    ppc};
            Type[] types = new Type[] {
                    typeof(MvcShop.Models.Product_propertys_content)};
            return ((ActionResult)(m_privateObject.Invoke("AddPPC", types, paramArray)));
        }
        
        /// <summary>
        ///承载“GetPPC”的Accessors</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetPPC@1")]
        public ActionResult GetPPC(int id) {
            object[] paramArray = new object[] {
                    id};
            Type[] types = new Type[] {
                    typeof(int)};
            return ((ActionResult)(m_privateObject.Invoke("GetPPC", types, paramArray)));
        }
        
        /// <summary>
        ///承载“DeletePPC”的Accessors</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DeletePPC@1")]
        public ActionResult DeletePPC(int id) {
            object[] paramArray = new object[] {
                    id};
            Type[] types = new Type[] {
                    typeof(int)};
            return ((ActionResult)(m_privateObject.Invoke("DeletePPC", types, paramArray)));
        }
    }
}
