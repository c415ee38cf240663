/*
 * HTML view helpers for shop pages: thumbnail paths and img tags, a readable order status, money
 * differences and discount percentages, and online poll markup, which is handed off to
 * OnlinePollWriter. Each helper is a pure function of its arguments and returns a string for the
 * view to write.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using MvcShop.Extensions;
using MvcShop.Models;
using System.Collections.Generic;

namespace MvcShop.MVC.HtmlHelpers
{
    /// <summary>
    /// 自定义扩展类
    /// </summary>
    public static class HtmlHelperExtensions
    {
        public static string ThumbnailImg(this HtmlHelper helper, string imgPath)
        {
            // Keeps only the text before the first dot and appends the thumbnail suffix. For
            // example, "uploads/a.jpg" becomes "uploads/a-thumnail.png".
            string[] strImgPath = imgPath.Split('.');
            return strImgPath[0] + "-thumnail.png";

        }
        /// <summary>
        /// 获得产品缩略图
        /// </summary>
        /// <param name="helper">HtmlHelper 对象</param>
        /// <param name="imgPath">图片路径</param>
        /// <param name="productName">产品名称</param>
        /// <returns>缩略图Html</returns>
        public static string ThumbnailImg(this HtmlHelper helper, string imgPath, string productName)
        {
            if (!string.IsNullOrEmpty(imgPath))
            {
                string[] strImgPath = imgPath.Split('.');
                // Builds the thumbnail name the same way as the overload above, so both must stay
                // in step with how thumbnails are named.
                string thumb = strImgPath[0] + "-thumnail.png";
                const string format = "<img src=\"/{0}\" alt=\"{1}\" title=\"{1}\" border=\"0\" />";
                // Both the path and the product name are HTML-encoded before they are placed in
                // the attributes. The src is made root-relative by the leading slash.
                return format.With(helper.Encode(thumb), helper.Encode(productName));
            }
            else
            {
                // An empty or null path falls back to a fixed placeholder image, still titled with
                // the product name.
                const string format = "<img src=\"/uploads/def_exp010.gif\" alt=\"{0}\" title=\"{0}\" border=\"0\" />";
                return format.With(helper.Encode(productName));
            }
        }

        /// <summary>
        /// 订单状态
        /// </summary>
        /// <param name="isInvalid">是否作废</param>
        /// <param name="isActive">是否激活</param>
        /// <param name="isSend">是否发货</param>
        /// <param name="isPayment">是否支付</param>
        public static string OrdersStatus(this HtmlHelper helper, bool? isInvalid, bool? isActive, bool? isSend, bool? isPayment)
        {
            // A null flag counts as false. For example, an order with all flags null reads "未支付
            // 未审核".
            bool invalid = isInvalid ?? false;
            bool active = isActive ?? false;
            bool send = isSend ?? false;
            bool payment = isPayment ?? false;
            string temp;
            // A voided order shows only "已作废", whatever the other flags are.
            if (!invalid)
            {
                if (payment)
                {
                    temp = "已支付";
                }
                else
                {
                    temp = "未支付";
                }

                // Shipping status is added only for active orders. For example, paid, active and
                // unsent gives "已支付 未发货", and inactive orders get "未审核" instead.
                if (active)
                {
                    if (send)
                    {
                        temp += " 已发货";
                    }
                    else
                    {
                        temp += " 未发货";
                    }
                }

                if (!active) temp += " 未审核";
            }
            else
            {
                temp = "已作废";
            }

            return temp;
        }

        ///<summary>
        /// 整数转为两位小数的字符串型
        ///</summary>
        ///<param name="max">原数</param>
        ///<param name="mim">减去的数</param>
        ///<returns>两位小数的字符串型</returns>
        public static string GetDifference(this HtmlHelper helper, decimal? max, decimal? mim)
        {
            const string format = "{0:F}";
            // Nullable arithmetic gives null if either side is null, and String.Format writes null
            // as an empty string.
            decimal? difference = max - mim;
            // "F" uses the current culture's default number of decimals, usually two. For example,
            // 10.5 minus 3 gives "7.50".
            return string.Format(format, difference);
        }
        ///<summary>
        /// 计算折扣的百分比整数字符串
        ///</summary>
        ///<param name="max">原价</param>
        ///<param name="mim">现价</param>
        ///<returns>百分比整数字符串</returns>
        public static string GetDiscount(this HtmlHelper helper, decimal? max, decimal? mim)
        {

            // A max of zero gives null and so an empty string, which avoids dividing by zero. A
            // null max or mim also ends up null.
            decimal? difference = max == 0 ? null : mim / max * 100;
            if (difference == null) return string.Empty;
            // The cast truncates toward zero. For example, max 30 and mim 20 gives 66.66…, which
            // becomes "66".
            int retint = (int)difference.Value;

            return retint.ToString();
        }

        /// <summary>
        /// 生成在线投票
        /// </summary>
        /// <param name="helper">HtmlHelper 对象</param>
        /// <param name="pollOptions">在线投票实体集合</param>
        /// <param name="selectmode">多选还是单选</param>
        /// <returns>在线投票Html</returns>
        public static string WriteOnlinePoll(this HtmlHelper helper, IEnumerable<PollOption> pollOptions, string selectmode)
        {
            OnlinePollWriter onlinePollWriter = new OnlinePollWriter(helper, pollOptions, selectmode);

            return onlinePollWriter.Write();
        }
    }
}
