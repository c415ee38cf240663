/*
 * A site map node for ASP.NET MVC. When no explicit URL is set, it builds its URL from the action,
 * controller and route values. It resolves its title through the provider's localization before
 * falling back to the stored title. Area, target, parent key, image, visibility and dynamic
 * parameters are plain properties for other code to read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Security;
using MvcShop.Extensions;

namespace MvcShop.Models.ViewDataModels
{
    //继承System.Web.SiteMapNode
    public class MvcSiteMapNode : SiteMapNode
    {
        /// <summary>
        /// Backing field for Url. A null or empty value makes the getter generate a route URL
        /// instead.
        /// </summary>
        protected string url;
        /// <summary>
        /// Stored title, used when localization is off or no resource matches.
        /// </summary>
        protected string title;

        public string Target { get; set; }
        public string Area { get; set; }
        public string Controller { get; set; }
        public string Action { get; set; }
        public bool IsDynamic { get; set; }
        public List<string> DynamicParameters { get; private set; }
        public string ParentKey { get; set; }
        public string ImageUrl { get; set; }
        public MvcSiteMapNodeVisibility Visibility { get; set; }
        public IDictionary<string, object> RouteValues { get; set; }

        public override string Url
        {
            get
            {
                if (!string.IsNullOrEmpty(url))
                    return url;

                // Inside an MVC request, the handler's request context is reused so the current
                // route values apply. Otherwise a context with empty route data is built from the
                // current HttpContext.
                var urlHelper = new UrlHelper(HttpContext.Current.Handler is MvcHandler ? ((MvcHandler)HttpContext.Current.Handler).RequestContext : new RequestContext(new HttpContextWrapper(HttpContext.Current), new RouteData()));
                return urlHelper.Action(Action, Controller, new RouteValueDictionary(RouteValues));
            }
            set { url = value; }
        }
        [Localizable(true)]
        public override string Title
        {
            get
            {
                // Implicit resources are tried first, then explicit ones keyed by title. The
                // stored title applies only when both return null.
                if (Provider.EnableLocalization)
                {
                    //首先从隐式资源获取文本
                    var localizedTitle = GetImplicitResourceString("title");
                    if (localizedTitle != null)
                        return localizedTitle;

                    //然后显式的资源覆盖
                    localizedTitle = GetExplicitResourceString("title", title, true);
                    if (localizedTitle != null)
                        return localizedTitle;
                }

                //If EnableLocalization is turn off or there are no resources with specified key in existing localization info, use default title
                if (title != null)
                    return title;

                // A null title yields an empty string, so this getter never returns null.
                return String.Empty;
            }
            set { title = value; }
        }

        //构造函数重写
        public MvcSiteMapNode(SiteMapProvider provider, string key, NameValueCollection explicitResourceKeys) : base(provider, key, "", "", "", new ArrayList(), new NameValueCollection(), explicitResourceKeys, "")
        {
            // The base receives an empty url, title and description plus empty roles and
            // attributes, so those values come only from properties set later. A new node starts
            // as non-dynamic and fully visible, with an empty parameter list.
            IsDynamic = false;
            DynamicParameters = new List<string>();
            Visibility = MvcSiteMapNodeVisibility.Full;
        }
    }
}
