/*
 * Base for HTTP handlers that forwards the classic HttpContext entry point to an HttpContextBase
 * overload, so subclasses work against the wrapper type.
 */
using System.Diagnostics;
using System.Web;

namespace MvcShop.MVC.Handlers
{
    public abstract class BaseHandler : IHttpHandler
    {
        /// <summary>
        /// Returning false tells ASP.NET not to reuse a handler instance for another request.
        /// </summary>
        public bool IsReusable
        {
            [DebuggerStepThrough]
            get { return false; }
        }
        
        /// <summary>
        /// 传统处理 Http请求的统一方法。
        /// </summary>
        /// <param name="context">HttpContext.</param>
        public void ProcessRequest(HttpContext context)
        {
            ProcessRequest(new HttpContextWrapper(context));
        }

        /// <summary>
        /// 统一处理 Http请求的统一方法。
        /// </summary>
        /// <param name="context">HttpContextWrapper.</param>
        public abstract void ProcessRequest(HttpContextBase context);
    }
}
