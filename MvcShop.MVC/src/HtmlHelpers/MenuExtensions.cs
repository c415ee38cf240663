/*
 * Extension methods on MenuHelper that build menu items for named sections: home, products, order
 * management, accounts, content, statistics and system management. Every method forwards its
 * arguments unchanged to MenuHelper.ActionLink, so the section name only groups the entries and
 * does not change the link that is produced. Overloads that take a RouteValueDictionary pass those
 * values through, and only one Product overload adds extra attributes.
 */
using System.Web.Mvc;
using System.Web;
using System.Web.Routing;
using MvcShop.Models;
using MvcShop.MVC.Extension.Navigation;

namespace MvcShop.MVC.HtmlHelpers
{
    public static class MenuExtensions
    {
        /// <summary>
        /// The three-argument overloads differ only in name, so each builds the same item as the
        /// others for the same action and controller.
        /// </summary>
        public static MenuItem Home(this MenuHelper menuHelper, string name, string actionName, string controllerName)
        {
            return menuHelper.ActionLink(name, actionName, controllerName);
        }

        /// <summary>
        /// Without route values this item gets no CSS class, unlike the overload below it.
        /// </summary>
        public static MenuItem Product(this MenuHelper menuHelper, string name, string actionName, string controllerName)
        {
            return menuHelper.ActionLink(name, actionName, controllerName);
        }

        /// <summary>
        /// Only this overload adds the "tree_single" CSS class to the link.
        /// </summary>
        public static MenuItem Product(this MenuHelper menuHelper, string name, string actionName, string controllerName, RouteValueDictionary routeValues)
        {
            return menuHelper.ActionLink(name, actionName, controllerName, routeValues, new { Class = "tree_single" });
        }

        #region 订单管理
        public static MenuItem ManageOrders(this MenuHelper menuHelper, string name, string actionName, string controllerName)
        {
            return menuHelper.ActionLink(name, actionName, controllerName);
        }

        /// <summary>
        /// The route values go through untouched and no attributes are added, so these links get no
        /// "tree_single" class.
        /// </summary>
        public static MenuItem ManageOrders(this MenuHelper menuHelper, string name, string actionName, string controllerName, RouteValueDictionary routeValues)
        {
            return menuHelper.ActionLink(name, actionName, controllerName, routeValues);
        }
        #endregion
        #region 帐户管理
        public static MenuItem AccountManage(this MenuHelper menuHelper, string name, string actionName, string controllerName)
        {
            return menuHelper.ActionLink(name, actionName, controllerName);
        }

        #endregion
        #region 内容管理
        public static MenuItem ShopContent(this MenuHelper menuHelper, string name, string actionName, string controllerName)
        {
            return menuHelper.ActionLink(name, actionName, controllerName);
        }

        /// <summary>
        /// Same pass-through as ManageOrders with route values; any query or id values belong in
        /// routeValues.
        /// </summary>
        public static MenuItem ShopContent(this MenuHelper menuHelper, string name, string actionName, string controllerName, RouteValueDictionary routeValues)
        {
            return menuHelper.ActionLink(name, actionName, controllerName, routeValues);
        }
        #endregion
        #region 数据统计
        public static MenuItem DataStatistics(this MenuHelper menuHelper, string name, string actionName, string controllerName)
        {
            return menuHelper.ActionLink(name, actionName, controllerName);
        }
        #endregion
        #region 后台管理
        public static MenuItem SysManage(this MenuHelper menuHelper, string name, string actionName, string controllerName)
        {
            return menuHelper.ActionLink(name, actionName, controllerName);
        }

        /// <summary>
        /// A null routeValues goes straight to ActionLink, which decides how to treat it.
        /// </summary>
        public static MenuItem SysManage(this MenuHelper menuHelper, string name, string actionName, string controllerName, RouteValueDictionary routeValues)
        {
            return menuHelper.ActionLink(name, actionName, controllerName, routeValues);
        }
        #endregion

    }
}
