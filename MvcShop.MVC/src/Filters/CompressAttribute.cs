/*
 * An action filter that compresses the response once the result has run, unless an unhandled
 * exception is left over. It can be placed once on a controller or an action, and derived
 * controllers inherit it.
 */
using System;
using System.Security.Permissions;
using System.Web;
using System.Web.Mvc;
using MvcShop.Extensions;
namespace MvcShop.MVC.Filters
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, Inherited = true, AllowMultiple = false)]
    [AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
    internal class CompressAttribute : ActionFilterAttribute
    {
        public override void OnResultExecuted(ResultExecutedContext filterContext)
        {
            // The response is compressed when there was no exception, or when some filter has
            // already marked the exception as handled.
            if ((filterContext.Exception == null) || (filterContext.Exception != null && filterContext.ExceptionHandled))
                filterContext.HttpContext.CompressResponse();

            base.OnResultExecuted(filterContext);
        }
    }
}
