/*
 * Builds redirects from a lambda that calls a controller action. The controller name, action name
 * and argument values are read from the expression tree rather than passed as strings.
 */
using System;
using System.Linq.Expressions;
using System.Web.Mvc;
using System.Web.Routing;

namespace MvcShop.Extensions
{
    public static class ControllerExtensions
    {
        /// <summary>
        /// Redirects to the action that the expression calls: c => c.PageMessage("…") gives
        /// controller, action and the argument values by parameter name.
        /// </summary>
        public static RedirectToRouteResult RedirectToAction<T>(this Controller controller, Expression<Action<T>> action) where T : Controller
        {
            return new RedirectToRouteResult(RouteValues(action));
        }

        /// <summary>
        /// This overload lets T be inferred from the controller it is called on, while the other
        /// takes T explicitly.
        /// </summary>
        public static RedirectToRouteResult RedirectToAction<T>(this T controller, Expression<Action<T>> action) where T : Controller
        {
            return new RedirectToRouteResult(RouteValues(action));
        }

        private static RouteValueDictionary RouteValues<T>(Expression<Action<T>> action)
        {
            // The lambda body must be a method call, or this cast throws InvalidCastException.
            var call = (MethodCallExpression)action.Body;
            var values = new RouteValueDictionary { { "controller", ControllerName(typeof(T)) }, { "action", call.Method.Name } };
            var parameters = call.Method.GetParameters();
            for (var i = 0; i < parameters.Length; i++)
            {
                // Each argument is compiled and run separately, so a captured variable gives its
                // current value. An argument that uses the lambda's own parameter cannot be
                // evaluated this way.
                values[parameters[i].Name] = Expression.Lambda<Func<object>>(Expression.Convert(call.Arguments[i], typeof(object))).Compile()();
            }
            return values;
        }

        internal static string ControllerName(Type controllerType)
        {
            var name = controllerType.Name;
            // Drops a trailing "Controller": "ProductController" gives "Product", and a name
            // without that ending is returned unchanged.
            return name.EndsWith("Controller") ? name.Substring(0, name.Length - "Controller".Length) : name;
        }
    }
}
