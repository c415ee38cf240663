using System;

namespace MvcShop.Extensions
{
    /// <summary>
    /// Names the route that links to this action are built with (see UrlHelper.Of&lt;T&gt;()).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class RouteNameAttribute : Attribute
    {
        public RouteNameAttribute(string routeName)
        {
            RouteName = routeName;
        }

        public string RouteName { get; private set; }
    }
}
