/*
 * Gives a test by-name reflective access to the product search controller. This covers its two
 * eight-argument listing actions, its JSON lookups, a criteria helper, and the repositories,
 * services, cache and view data it keeps in fields. The controller type is resolved once in the
 * static constructor, and each instance forwards to the controller bound into the inherited
 * m_privateObject. Unlike in the orders accessor, pageSize here is an instance field with both a
 * getter and a setter, so a test can change the page size of a single controller object.
 */
namespace MvcShop.MVC.Controllers
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using MvcShop.Models;
    using MvcShop.Models.Repositories;
    using MvcShop.Models.ViewDataModels;
    using MvcShop.Models.Services;
    using MvcShop.Core.Architecture.Cache;
    [ShadowingAttribute("MvcShop.MVC.Controllers.SearchController")]
    public class SearchController_Accessor : MvcShop.MVC.Controllers.BaseController_Accessor
    {
        
        protected static PrivateType m_privateType;
        static SearchController_Accessor()
        {
            // Same one-time lookup as in the other accessor, here for SearchController. The
            // strings must match the controller's assembly and full type name.
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Controllers.SearchController");
        }
        public SearchController_Accessor(PrivateObject privateObject) : 
                base(privateObject)
        {
        }
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        public static SearchController_Accessor AttachShadow(object target)
        {
            // Binds an existing controller for reflective calls. Field writes made through the
            // returned accessor change that controller.
            return new SearchController_Accessor(new PrivateObject(target, m_privateType));
        }
        [ShadowingAttribute("Index@8")]
        public System.Web.Mvc.ActionResult Index(int CategoryId, string keywords, int page, int minPrice, int maxPrice, string proOrder, bool Stock, string Show)
        {
            // The eight type entries must follow the target's parameter order: CategoryId,
            // keywords, page, minPrice, maxPrice, proOrder, Stock, Show. Entries of the same type
            // can be swapped without breaking the lookup, because the match is by type alone. For
            // example, exchanging args[3] and args[4] would still find Index but would deliver a
            // minPrice of 10 and a maxPrice of 100 reversed.
            Type[] argTypes = new Type[8];
            object[] args = new object[8];
            argTypes[0] = typeof(int);
            argTypes[1] = typeof(string);
            argTypes[2] = typeof(int);
            argTypes[3] = typeof(int);
            argTypes[4] = typeof(int);
            argTypes[5] = typeof(string);
            argTypes[6] = typeof(bool);
            argTypes[7] = typeof(string);
            args[0] = CategoryId;
            args[1] = keywords;
            args[2] = page;
            args[3] = minPrice;
            args[4] = maxPrice;
            args[5] = proOrder;
            args[6] = Stock;
            args[7] = Show;
            return ((System.Web.Mvc.ActionResult)(this.m_privateObject.Invoke("Index", argTypes, args)));
        }
        [ShadowingAttribute("ListProducts@8")]
        public System.Web.Mvc.ActionResult ListProducts(int gategoryId, string keywords, int page, int minPrice, int maxPrice, string proOrder, bool Stock, string Show)
        {
            // ListProducts has the same eight-parameter layout as Index. Its first argument,
            // gategoryId, goes at index 0 as an int.
            Type[] argTypes = new Type[8];
            object[] args = new object[8];
            argTypes[0] = typeof(int);
            argTypes[1] = typeof(string);
            argTypes[2] = typeof(int);
            argTypes[3] = typeof(int);
            argTypes[4] = typeof(int);
            argTypes[5] = typeof(string);
            argTypes[6] = typeof(bool);
            argTypes[7] = typeof(string);
            args[0] = gategoryId;
            args[1] = keywords;
            args[2] = page;
            args[3] = minPrice;
            args[4] = maxPrice;
            args[5] = proOrder;
            args[6] = Stock;
            args[7] = Show;
            return ((System.Web.Mvc.ActionResult)(this.m_privateObject.Invoke("ListProducts", argTypes, args)));
        }
        [ShadowingAttribute("GetDefaultCategory@0")]
        public System.Web.Mvc.JsonResult GetDefaultCategory()
        {
            Type[] argTypes = new Type[0];
            object[] args = new object[0];
            // The result is cast to JsonResult, so a non-null return of any other type throws
            // InvalidCastException here.
            return ((System.Web.Mvc.JsonResult)(this.m_privateObject.Invoke("GetDefaultCategory", argTypes, args)));
        }
        [ShadowingAttribute("GetCategoryById@1")]
        public System.Web.Mvc.ActionResult GetCategoryById(int gategoryId)
        {
            Type[] argTypes = new Type[1];
            object[] args = new object[1];
            argTypes[0] = typeof(int);
            args[0] = gategoryId;
            return ((System.Web.Mvc.ActionResult)(this.m_privateObject.Invoke("GetCategoryById", argTypes, args)));
        }
        [ShadowingAttribute("ResultKeywords@1")]
        public System.Web.Mvc.JsonResult ResultKeywords(string q)
        {
            Type[] argTypes = new Type[1];
            object[] args = new object[1];
            argTypes[0] = typeof(string);
            // Because lookup goes by the declared string type, a null q still reaches
            // ResultKeywords.
            args[0] = q;
            return ((System.Web.Mvc.JsonResult)(this.m_privateObject.Invoke("ResultKeywords", argTypes, args)));
        }
        /// <summary>
        /// Reads the public FPData property by invoking its getter, get_FPData.
        /// </summary>
        [ShadowingAttribute("FPData")]
        public MvcShop.Models.ViewDataModels.FrontProductViewData FPData
        {
            [ShadowingAttribute("get_FPData@0")]
            get
            {
                Type[] argTypes = new Type[0];
                object[] args = new object[0];
                return ((MvcShop.Models.ViewDataModels.FrontProductViewData)(this.m_privateObject.Invoke("get_FPData", argTypes, args)));
            }
        }
        [ShadowingAttribute("SetProOrders@0")]
        public System.Collections.Generic.IEnumerable<MvcShop.Models.ViewDataModels.ProductOrder> SetProOrders()
        {
            Type[] argTypes = new Type[0];
            object[] args = new object[0];
            return ((System.Collections.Generic.IEnumerable<MvcShop.Models.ViewDataModels.ProductOrder>)(this.m_privateObject.Invoke("SetProOrders", argTypes, args)));
        }
        [ShadowingAttribute("CIC@2")]
        public ICriteria CIC(ICriteria cr, int CategoryId)
        {
            Type[] argTypes = new Type[2];
            object[] args = new object[2];
            // The argument type is given as the ICriteria interface, not the runtime class of cr,
            // so the lookup matches a method declared with an ICriteria parameter whatever
            // criteria object is passed.
            argTypes[0] = typeof(ICriteria);
            argTypes[1] = typeof(int);
            args[0] = cr;
            args[1] = CategoryId;
            return ((ICriteria)(this.m_privateObject.Invoke("CIC", argTypes, args)));
        }
        [ShadowingAttribute("GetAllCategory@0")]
        public System.Collections.Generic.IEnumerable<MvcShop.Models.Category> GetAllCategory()
        {
            Type[] argTypes = new Type[0];
            object[] args = new object[0];
            return ((System.Collections.Generic.IEnumerable<MvcShop.Models.Category>)(this.m_privateObject.Invoke("GetAllCategory", argTypes, args)));
        }
        [ShadowingAttribute("_productRepository")]
        public IProductRepository<Product> _productRepository
        {
            get
            {
                object fieldValue = this.m_privateObject.GetField("_productRepository");
                Type fieldType = typeof(IProductRepository<Product>);
                // Same wrap-or-return step as the other repository getters. With no setter, the
                // product repository cannot be replaced through this accessor, and neither can the
                // category repository or _productsService below.
                if (fieldType.IsSubclassOf(typeof(BaseShadow)))
                {
                    System.Reflection.MethodInfo attachMethod = fieldType.GetMethod("AttachShadow");
                    object[] attachArgs = new object[1];
                    attachArgs[0] = fieldValue;
                    fieldValue = attachMethod.Invoke(null, attachArgs);
                }
                return ((IProductRepository<Product>)(fieldValue));
            }
        }
        [ShadowingAttribute("_categoryRepository")]
        public ICategoryRepository<Category> _categoryRepository
        {
            get
            {
                object fieldValue = this.m_privateObject.GetField("_categoryRepository");
                Type fieldType = typeof(ICategoryRepository<Category>);
                if (fieldType.IsSubclassOf(typeof(BaseShadow)))
                {
                    System.Reflection.MethodInfo attachMethod = fieldType.GetMethod("AttachShadow");
                    object[] attachArgs = new object[1];
                    attachArgs[0] = fieldValue;
                    fieldValue = attachMethod.Invoke(null, attachArgs);
                }
                return ((ICategoryRepository<Category>)(fieldValue));
            }
        }
        [ShadowingAttribute("_productsService")]
        public IProductsService _productsService
        {
            get
            {
                return ((IProductsService)(this.m_privateObject.GetField("_productsService")));
            }
        }
        [ShadowingAttribute("_kWService")]
        public IKeyWordService _kWService
        {
            get
            {
                return ((IKeyWordService)(this.m_privateObject.GetField("_kWService")));
            }
            set
            {
                // Replaces the keyword service the controller holds, for the calls that follow.
                this.m_privateObject.SetField("_kWService", value);
            }
        }
        [ShadowingAttribute("_msCache")]
        public IMsCache _msCache
        {
            get
            {
                return ((IMsCache)(this.m_privateObject.GetField("_msCache")));
            }
            set
            {
                // Lets a test give the controller its own IMsCache before calling an action.
                this.m_privateObject.SetField("_msCache", value);
            }
        }
        [ShadowingAttribute("_fPData")]
        public MvcShop.Models.ViewDataModels.FrontProductViewData _fPData
        {
            get
            {
                return ((MvcShop.Models.ViewDataModels.FrontProductViewData)(this.m_privateObject.GetField("_fPData")));
            }
            set
            {
                this.m_privateObject.SetField("_fPData", value);
            }
        }
        [ShadowingAttribute("pageSize")]
        public int pageSize
        {
            get
            {
                // pageSize is read from the bound controller rather than from the PrivateType, so
                // each controller object has its own value. The unboxing cast expects an int.
                return ((int)(this.m_privateObject.GetField("pageSize")));
            }
            set
            {
                this.m_privateObject.SetField("pageSize", value);
            }
        }
        [ShadowingAttribute("_productOrders")]
        public System.Collections.Generic.IEnumerable<MvcShop.Models.ViewDataModels.ProductOrder> _productOrders
        {
            get
            {
                object fieldValue = this.m_privateObject.GetField("_productOrders");
                Type fieldType = typeof(System.Collections.Generic.IEnumerable<MvcShop.Models.ViewDataModels.ProductOrder>);
                // Uses the same BaseShadow test as the repositories; otherwise the stored sequence
                // is returned as it is.
                if (fieldType.IsSubclassOf(typeof(BaseShadow)))
                {
                    System.Reflection.MethodInfo attachMethod = fieldType.GetMethod("AttachShadow");
                    object[] attachArgs = new object[1];
                    attachArgs[0] = fieldValue;
                    fieldValue = attachMethod.Invoke(null, attachArgs);
                }
                return ((System.Collections.Generic.IEnumerable<MvcShop.Models.ViewDataModels.ProductOrder>)(fieldValue));
            }
            set
            {
                // Replaces the sequence held in the controller's _productOrders field.
                this.m_privateObject.SetField("_productOrders", value);
            }
        }
    }
}
