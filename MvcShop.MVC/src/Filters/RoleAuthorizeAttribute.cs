/*
 * Authorization filter that lets a request through only when AccountService.IsAllowed accepts the
 * session's current role for the route's controller and action.
 */
using System.Web.Mvc;
using MvcShop.MVC.Services;
using MvcShop.Models;

namespace MvcShop.MVC.Filters
{
    public class RoleAuthorizeAttribute: AuthorizeAttribute
    {
        public override void OnAuthorization(AuthorizationContext filterContext)
        {
            Role role = filterContext.HttpContext.Session["CurrentRole"] as Role;
            var controller = filterContext.RouteData.Values["controller"].ToString();
            var action = filterContext.RouteData.Values["action"].ToString();
            bool isAllowed = AccountService.IsAllowed(role, controller, action);
            if (!isAllowed)
            {
                // A denied request gets a plain message, and the response ends without running the
                // action.
                filterContext.RequestContext.HttpContext.Response.Write("无权访问");
                filterContext.RequestContext.HttpContext.Response.End();
            }
        }

    }
}
