/*
 * Lets tests call the static helper methods of HtmlHelperExtensions through reflection, without
 * any instance. The static constructor caches a PrivateType for that type. Each accessor packs the
 * helper and its other arguments into an object array, lists the exact parameter types, calls
 * InvokeStatic and casts the result to string. AttachShadow is present as in the other accessors,
 * but the methods here use only the cached type.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using MvcShop.Models;
using MvcShop.MVC.HtmlHelpers;
using System;
using System.Collections.Generic;
using System.Web.Mvc;

namespace MvcShop.MVC.HtmlHelpers
{
    /// <summary>
    ///HtmlHelperExtensions 的本机垫片。
    ///</summary>
    [ShadowingAttribute("MvcShop.MVC.HtmlHelpers.HtmlHelperExtensions")]
    public class HtmlHelperExtensions_Accessor : BaseShadow
    {
        #region 本机构造函数
        /// <summary>
        ///初始化 HtmlHelperExtensions_Accessor 类的新实例。
        ///</summary>
        public HtmlHelperExtensions_Accessor(PrivateObject a) :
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
                return m_privateType;
            }
        }

        protected static PrivateType m_privateType;

        static HtmlHelperExtensions_Accessor()
        {
            // Resolved by assembly and full type name when the first static accessor is called.
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.HtmlHelpers.HtmlHelperExtensions");
        }

        /// <summary>
        /// 定义从其到目标类型的显式转换
        /// </summary>
        /// <param name="a">HtmlHelperExtensions 实例将被转换到的实例</param>
        public static HtmlHelperExtensions_Accessor AttachShadow(object a)
        {
            // The static accessors below never use this; they go through m_privateType alone.
            return new HtmlHelperExtensions_Accessor(new PrivateObject(a, m_privateType));
        }
        #endregion
        #region 方法访问器
        /// <summary>
        ///ThumbnailImg 的测试访问器
        ///</summary>
        [ShadowingAttribute("ThumbnailImg@2")]
        public static string ThumbnailImg(HtmlHelper helper, string imgPath)
        {
            // The HtmlHelper is passed as an ordinary first argument, because through reflection
            // an extension method is a static method whose first parameter is the helper.
            Type[] types = new Type[] { typeof(HtmlHelper), typeof(string) };
            object[] args = new object[] { helper, imgPath };
            // InvokeStatic resolves the two-parameter ThumbnailImg on the cached type.
            return (string)m_privateType.InvokeStatic("ThumbnailImg", types, args);
        }
        /// <summary>
        ///ThumbnailImg 的测试访问器
        ///</summary>
        [ShadowingAttribute("ThumbnailImg@3")]
        public static string ThumbnailImg(HtmlHelper helper, string imgPath, string productName)
        {
            // Three parameter types select the overload that also takes productName; with only
            // two, the overload above would be called.
            Type[] types = new Type[] { typeof(HtmlHelper), typeof(string), typeof(string) };
            object[] args = new object[] { helper, imgPath, productName };
            return (string)m_privateType.InvokeStatic("ThumbnailImg", types, args);
        }
        /// <summary>
        ///OrdersStatus 的测试访问器
        ///</summary>
        [ShadowingAttribute("OrdersStatus@5")]
        public static string OrdersStatus(HtmlHelper helper, Nullable<bool> isInvalid, Nullable<bool> isActive, Nullable<bool> isSend, Nullable<bool> isPayment)
        {
            // Each nullable bool is boxed, so a null stays null and true becomes a boxed bool; the
            // types array, not the values, identifies the method. For example, isInvalid null and
            // isActive true give args of helper, null, true and so on.
            Type[] types = new Type[] { typeof(HtmlHelper), typeof(Nullable<bool>), typeof(Nullable<bool>), typeof(Nullable<bool>), typeof(Nullable<bool>) };
            object[] args = new object[] { helper, isInvalid, isActive, isSend, isPayment };
            return (string)m_privateType.InvokeStatic("OrdersStatus", types, args);
        }
        /// <summary>
        ///GetDifference 的测试访问器
        ///</summary>
        [ShadowingAttribute("GetDifference@3")]
        public static string GetDifference(HtmlHelper helper, Nullable<decimal> max, Nullable<decimal> mim)
        {
            Type[] types = new Type[] { typeof(HtmlHelper), typeof(Nullable<decimal>), typeof(Nullable<decimal>) };
            // max and mim are passed in the order given; this accessor does not check which one is
            // larger.
            object[] args = new object[] { helper, max, mim };
            return (string)m_privateType.InvokeStatic("GetDifference", types, args);
        }
        /// <summary>
        ///GetDiscount 的测试访问器
        ///</summary>
        [ShadowingAttribute("GetDiscount@3")]
        public static string GetDiscount(HtmlHelper helper, Nullable<decimal> max, Nullable<decimal> mim)
        {
            // GetDiscount has the same argument shape as GetDifference; only the target method
            // name differs.
            Type[] types = new Type[] { typeof(HtmlHelper), typeof(Nullable<decimal>), typeof(Nullable<decimal>) };
            object[] args = new object[] { helper, max, mim };
            return (string)m_privateType.InvokeStatic("GetDiscount", types, args);
        }
        /// <summary>
        ///WriteOnlinePoll 的测试访问器
        ///</summary>
        [ShadowingAttribute("WriteOnlinePoll@3")]
        public static string WriteOnlinePoll(HtmlHelper helper, IEnumerable<PollOption> pollOptions, string selectmode)
        {
            // The declared type is IEnumerable<PollOption>, so a list or array of options matches
            // the parameter; selectmode is passed through as an ordinary string.
            Type[] types = new Type[] { typeof(HtmlHelper), typeof(IEnumerable<PollOption>), typeof(string) };
            object[] args = new object[] { helper, pollOptions, selectmode };
            return (string)m_privateType.InvokeStatic("WriteOnlinePoll", types, args);
        }
        #endregion
    }
}
