/*
 * Builds URLs to the actions of a controller type from a method-group lambda instead of
 * action-name strings, and also provides an img tag helper. Of wraps the UrlHelper in ActionUrl,
 * whose Action method reads the target method from the expression tree.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace MvcShop.Extensions.Html
{
    public static class UrlHelperExtensions
    {
        /// <summary>
        /// URLs to the actions of TController: Url.Of&lt;CategoriseManageController&gt;().Action(c => c.MoveUp, id).
        /// </summary>
        public static ActionUrl<TController> Of<TController>(this UrlHelper urlHelper) where TController : Controller
        {
            return new ActionUrl<TController>(urlHelper);
        }

        public static string Image(this UrlHelper urlHelper, string alt, string src)
        {
            // src goes through Url.Content, so "~/" paths resolve against the application root.
            // Only alt is encoded.
            return "<img src=\"{0}\" alt=\"{1}\" />".With(urlHelper.Content(src), HttpUtility.HtmlAttributeEncode(alt));
        }
    }

    public class ActionUrl<TController> where TController : Controller
    {
        private readonly UrlHelper _urlHelper;

        public ActionUrl(UrlHelper urlHelper)
        {
            _urlHelper = urlHelper;
        }

        /// <summary>
        /// The URL of the action named by the method group, with the id; an action marked
        /// [RouteName] is linked through that route.
        /// </summary>
        public string Action(Expression<Func<TController, Func<int, ActionResult>>> action, int id)
        {
            // A method group converted to Func<int, ActionResult> appears in the tree as a Convert
            // wrapped around a delegate-creation call.
            var call = (MethodCallExpression)((UnaryExpression)action.Body).Operand;
            // That call holds the action's MethodInfo as a constant, either as its target object
            // or among its arguments, so both places are searched. OfType drops a null target.
            var method = (MethodInfo)new[] { call.Object }.Concat(call.Arguments).OfType<ConstantExpression>().First(e => e.Value is MethodInfo).Value;
            var values = new RouteValueDictionary { { "controller", ControllerExtensions.ControllerName(typeof(TController)) }, { "action", method.Name }, { "id", id } };
            var routeName = (RouteNameAttribute)Attribute.GetCustomAttribute(method, typeof(RouteNameAttribute));
            // Without a RouteNameAttribute, the route table picks the first route that fits the
            // values.
            return routeName == null ? _urlHelper.RouteUrl(values) : _urlHelper.RouteUrl(routeName.RouteName, values);
        }
    }
}
