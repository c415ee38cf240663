/*
 * Exposes each static method of UrlHelperExtensions to test code by reflection. One PrivateType,
 * built in the static constructor, is shared by every wrapper. Each wrapper fills parallel arrays
 * of parameter types and arguments, calls InvokeStatic with the member name, and casts the result
 * to string. Because the members are static, no instance or AttachShadow call is needed first.
 * Each Shadowing tag joins the member name to its parameter count, which keeps overloads such as
 * ToHome and ToShoppingCart apart.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Ajax;
using System.Web.Routing;
using System.Web.Caching;
using System.Web.UI;
using System.Collections.Generic;
using Castle.Windsor;
using MvcMembership;
using MvcShop.Core;
using MvcShop.Extensions;
using MvcShop.Models;
using MvcShop.MVC.Filters;
using System.Diagnostics.CodeAnalysis;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace MvcShop.MVC.HtmlHelpers
{
    [Shadowing("MvcShop.MVC.HtmlHelpers.UrlHelperExtensions")]
    public class UrlHelperExtensions_Accessor : BaseShadow
    {
        /// <summary>
        /// Shared by every static wrapper and by AttachShadow. It is set only in the static
        /// constructor, which the runtime runs before first access, so a wrapper never sees it
        /// null.
        /// </summary>
        protected static PrivateType m_privateType;

        static UrlHelperExtensions_Accessor()
        {
            // If this lookup throws, the static constructor fails and every member of this
            // accessor becomes unusable for the rest of the process, not just one test.
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.HtmlHelpers.UrlHelperExtensions");
        }

        public UrlHelperExtensions_Accessor(PrivateObject a) : base(a)
        {
        }

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        /// <summary>
        /// Needed only for instance members: it wraps an existing object with the shared type. The
        /// static wrappers below skip it and go through m_privateType directly.
        /// </summary>
        public static UrlHelperExtensions_Accessor AttachShadow(object a)
        {
            return new UrlHelperExtensions_Accessor(new PrivateObject(a, m_privateType));
        }

        [Shadowing("ToAds@3")]
        public static string ToAds(UrlHelper urlHelper, string mark, Nullable<System.Int32> nums)
        {
            // Keep types index-aligned with args. InvokeStatic finds the method by name plus this
            // signature, so listing Nullable<int> is what matches. A null nums still resolves,
            // because the lookup reads the declared types, not the boxed argument.
            Type[] types = new Type[3];
            object[] args = new object[3];
            types[0] = typeof(UrlHelper);
            types[1] = typeof(string);
            types[2] = typeof(Nullable<System.Int32>);
            args[0] = urlHelper;
            args[1] = mark;
            args[2] = nums;
            // The cast passes a null result through unchanged, but throws InvalidCastException if
            // the target returns anything that is not a string.
            return (string)m_privateType.InvokeStatic("ToAds", types, args);
        }

        [Shadowing("BeginSearchForm@3")]
        public static string BeginSearchForm(UrlHelper helper, string actionName, string formId)
        {
            // Both string parameters are listed as typeof(string), so a null actionName or formId
            // still matches the three-parameter signature.
            Type[] types = new Type[3];
            object[] args = new object[3];
            types[0] = typeof(UrlHelper);
            types[1] = typeof(string);
            types[2] = typeof(string);
            args[0] = helper;
            args[1] = actionName;
            args[2] = formId;
            return (string)m_privateType.InvokeStatic("BeginSearchForm", types, args);
        }

        [Shadowing("EndSearchForm@1")]
        public static string EndSearchForm(UrlHelper helper)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(UrlHelper);
            args[0] = helper;
            return (string)m_privateType.InvokeStatic("EndSearchForm", types, args);
        }

        [Shadowing("WriteCategories@3")]
        public static string WriteCategories(UrlHelper urlHelper, IEnumerable<Category> rootCategory, CategoryDisplay display)
        {
            // The types entry stays the declared interface IEnumerable<Category>, whatever
            // concrete collection the caller passes in rootCategory.
            Type[] types = new Type[3];
            object[] args = new object[3];
            types[0] = typeof(UrlHelper);
            types[1] = typeof(IEnumerable<Category>);
            types[2] = typeof(CategoryDisplay);
            args[0] = urlHelper;
            args[1] = rootCategory;
            args[2] = display;
            return (string)m_privateType.InvokeStatic("WriteCategories", types, args);
        }

        [Shadowing("ToCategoriesUpArrowLink@2")]
        public static string ToCategoriesUpArrowLink(UrlHelper urlHelper, int id)
        {
            Type[] types = new Type[2];
            object[] args = new object[2];
            types[0] = typeof(UrlHelper);
            types[1] = typeof(int);
            args[0] = urlHelper;
            args[1] = id;
            // The up-arrow and down-arrow wrappers differ only in the member name passed to
            // InvokeStatic. In both, id is boxed into the object array.
            return (string)m_privateType.InvokeStatic("ToCategoriesUpArrowLink", types, args);
        }

        [Shadowing("ToCategoriesDownArrowLink@2")]
        public static string ToCategoriesDownArrowLink(UrlHelper urlHelper, int id)
        {
            Type[] types = new Type[2];
            object[] args = new object[2];
            types[0] = typeof(UrlHelper);
            types[1] = typeof(int);
            args[0] = urlHelper;
            args[1] = id;
            return (string)m_privateType.InvokeStatic("ToCategoriesDownArrowLink", types, args);
        }

        /// <summary>
        /// This wrapper and the next three share the helper-only shape, and only the name string
        /// differs. A typo in that string shows up only when a test runs, not at build.
        /// </summary>
        [Shadowing("ToUsersHome@1")]
        public static string ToUsersHome(UrlHelper urlHelper)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(UrlHelper);
            args[0] = urlHelper;
            return (string)m_privateType.InvokeStatic("ToUsersHome", types, args);
        }

        [Shadowing("ToLogOn@1")]
        public static string ToLogOn(UrlHelper urlHelper)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(UrlHelper);
            args[0] = urlHelper;
            return (string)m_privateType.InvokeStatic("ToLogOn", types, args);
        }

        [Shadowing("ToLogOff@1")]
        public static string ToLogOff(UrlHelper urlHelper)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(UrlHelper);
            args[0] = urlHelper;
            return (string)m_privateType.InvokeStatic("ToLogOff", types, args);
        }

        [Shadowing("ToHome@1")]
        public static string ToHome(UrlHelper urlHelper)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(UrlHelper);
            args[0] = urlHelper;
            return (string)m_privateType.InvokeStatic("ToHome", types, args);
        }

        /// <summary>
        /// This two-entry types array is what makes InvokeStatic pick this ToHome over the
        /// one-parameter ToHome above.
        /// </summary>
        [Shadowing("ToHome@2")]
        public static string ToHome(UrlHelper urlHelper, string actionName)
        {
            Type[] types = new Type[2];
            object[] args = new object[2];
            types[0] = typeof(UrlHelper);
            types[1] = typeof(string);
            args[0] = urlHelper;
            args[1] = actionName;
            return (string)m_privateType.InvokeStatic("ToHome", types, args);
        }

        [Shadowing("ToListProduct@2")]
        public static string ToListProduct(UrlHelper urlHelper, int GategoryId)
        {
            Type[] types = new Type[2];
            object[] args = new object[2];
            types[0] = typeof(UrlHelper);
            types[1] = typeof(int);
            args[0] = urlHelper;
            args[1] = GategoryId;
            return (string)m_privateType.InvokeStatic("ToListProduct", types, args);
        }

        [Shadowing("ToProduct@3")]
        public static string ToProduct(UrlHelper urlHelper, int GategoryId, int ProductId)
        {
            Type[] types = new Type[3];
            object[] args = new object[3];
            types[0] = typeof(UrlHelper);
            types[1] = typeof(int);
            types[2] = typeof(int);
            // GategoryId and ProductId are both int. If the two args entries were swapped, the
            // lookup would still match and the values would reach the target reversed with no
            // error.
            args[0] = urlHelper;
            args[1] = GategoryId;
            args[2] = ProductId;
            return (string)m_privateType.InvokeStatic("ToProduct", types, args);
        }

        /// <summary>
        /// This wrapper and the next two take only a product id after the helper. Each forwards it
        /// as a boxed int under its own member name.
        /// </summary>
        [Shadowing("ToUserRemark@2")]
        public static string ToUserRemark(UrlHelper urlHelper, int productId)
        {
            Type[] types = new Type[2];
            object[] args = new object[2];
            types[0] = typeof(UrlHelper);
            types[1] = typeof(int);
            args[0] = urlHelper;
            args[1] = productId;
            return (string)m_privateType.InvokeStatic("ToUserRemark", types, args);
        }

        [Shadowing("ToAddRemark@2")]
        public static string ToAddRemark(UrlHelper urlHelper, int productId)
        {
            Type[] types = new Type[2];
            object[] args = new object[2];
            types[0] = typeof(UrlHelper);
            types[1] = typeof(int);
            args[0] = urlHelper;
            args[1] = productId;
            return (string)m_privateType.InvokeStatic("ToAddRemark", types, args);
        }

        [Shadowing("ToAddConsultative@2")]
        public static string ToAddConsultative(UrlHelper urlHelper, int productId)
        {
            Type[] types = new Type[2];
            object[] args = new object[2];
            types[0] = typeof(UrlHelper);
            types[1] = typeof(int);
            args[0] = urlHelper;
            args[1] = productId;
            return (string)m_privateType.InvokeStatic("ToAddConsultative", types, args);
        }

        [Shadowing("ToShoppingCart@3")]
        public static string ToShoppingCart(UrlHelper urlHelper, int productId, Nullable<System.Int32> qua)
        {
            Type[] types = new Type[3];
            object[] args = new object[3];
            types[0] = typeof(UrlHelper);
            types[1] = typeof(int);
            types[2] = typeof(Nullable<System.Int32>);
            args[0] = urlHelper;
            args[1] = productId;
            // Passing null for qua still selects this three-parameter overload, because the types
            // entry is Nullable<int>.
            args[2] = qua;
            return (string)m_privateType.InvokeStatic("ToShoppingCart", types, args);
        }

        [Shadowing("ToShoppingCart@1")]
        public static string ToShoppingCart(UrlHelper urlHelper)
        {
            // The single-entry types array alone selects this overload of ToShoppingCart.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(UrlHelper);
            args[0] = urlHelper;
            return (string)m_privateType.InvokeStatic("ToShoppingCart", types, args);
        }

        [Shadowing("ToDelShoppingCart@2")]
        public static string ToDelShoppingCart(UrlHelper urlHelper, int productId)
        {
            Type[] types = new Type[2];
            object[] args = new object[2];
            types[0] = typeof(UrlHelper);
            types[1] = typeof(int);
            args[0] = urlHelper;
            args[1] = productId;
            return (string)m_privateType.InvokeStatic("ToDelShoppingCart", types, args);
        }

        /// <summary>
        /// This wrapper takes only the helper, so unlike ToDelShoppingCart it forwards no product
        /// id.
        /// </summary>
        [Shadowing("ToDelAllShoppingCart@1")]
        public static string ToDelAllShoppingCart(UrlHelper urlHelper)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(UrlHelper);
            args[0] = urlHelper;
            return (string)m_privateType.InvokeStatic("ToDelAllShoppingCart", types, args);
        }

        [Shadowing("ToNews@3")]
        public static string ToNews(UrlHelper urlHelper, int NewsId, DateTime Date)
        {
            Type[] types = new Type[3];
            object[] args = new object[3];
            types[0] = typeof(UrlHelper);
            types[1] = typeof(int);
            // DateTime is a value type, so Date is boxed into args the same way as the int NewsId.
            types[2] = typeof(DateTime);
            args[0] = urlHelper;
            args[1] = NewsId;
            args[2] = Date;
            return (string)m_privateType.InvokeStatic("ToNews", types, args);
        }

        /// <summary>
        /// Like the product-id wrappers above, this sends a single boxed int after the helper.
        /// </summary>
        [Shadowing("ToFavorites@2")]
        public static string ToFavorites(UrlHelper urlHelper, int productId)
        {
            Type[] types = new Type[2];
            object[] args = new object[2];
            types[0] = typeof(UrlHelper);
            types[1] = typeof(int);
            args[0] = urlHelper;
            args[1] = productId;
            return (string)m_privateType.InvokeStatic("ToFavorites", types, args);
        }
    }
}
