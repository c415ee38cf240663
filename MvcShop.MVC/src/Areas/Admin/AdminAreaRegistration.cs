/*
 * Maps four URL patterns in the Admin area, with "OrdersManage", "AddControllerActionRole",
 * "Index" and "Admin" as default controllers. They are tried in order and the first match wins, so
 * the more constrained patterns come first.
 */
using System;
using System.Web.Mvc;

namespace MvcShop.MVC.Areas.Admin
{/// <summary>
    /// 后台管理区域路由
    /// </summary>
    public class AdminAreaRegistration : AreaRegistration
    {
        public override string AreaName
        {
            get
            {
                return "Admin";
            }
        }

        public override void RegisterArea(AreaRegistrationContext context)
        {
            #region 后台管理
            //订单处理，配组
            context.MapRoute("Admin_UserOrders",    // 路由名称
            "Admin/{controller}/{action}/{billNo}",                       // 带有参数的 URL
            new { controller = "OrdersManage", action = "ManageOrder", billNo = "" }, // 参数默认值
            new { controller = @"^\w+", action = @"^\w+", billNo = @"^[A-Za-z0-9]{8}-[A-Za-z0-9]{4}-[A-Za-z0-9]{4}-[A-Za-z0-9]{4}-[A-Za-z0-9]{12}$" }
            );

            // Needs a numeric id followed by a word-character asz segment.
            context.MapRoute(
                "Admin_userAction",  // 路由名称
                "Admin/{controller}/{action}/{id}/{asz}",
                new { controller = "AddControllerActionRole", action = "" },
                new { id = @"\d+", asz = @"\w+" }
            );

            //默认
            context.MapRoute(
                "Admin_default",  // 路由名称
                "Admin/{controller}/{action}/{id}",  // 带有参数的 URL
                new { controller = "Index", action = "" }, // 参数默认值
                new { controller = "^\\w+", id = "\\d+"}
            );

            // A two-segment fallback with no constraints; the login action redirects to it by
            // name.
            context.MapRoute(
                "Admin_UserAdmin",// 路由名称
                "Admin/{controller}/{action}", //URL模式
                new { controller = "Admin", action = "ManageIndex" }
            );

            #endregion
        }
    }
}
