/*
 * Builds menu items for views. Each ActionLink renders an ordinary MVC action link and compares
 * its controller and action with the current route. MenuItem then wraps that HTML in an li, with
 * class "selected" when they match. The shorter overloads pass null for route values and HTML
 * attributes.
 */
using System;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web.Routing;

namespace MvcShop.MVC.Extension.Navigation
{
    /// <summary>
    /// Builds menu items (links) in a view: new MenuHelper(Html).ActionLink(…); the item of the
    /// current controller and action is marked selected.
    /// </summary>
    public class MenuHelper
    {
        private readonly HtmlHelper _htmlHelper;

        public MenuHelper(HtmlHelper htmlHelper)
        {
            _htmlHelper = htmlHelper;
        }

        public MenuItem ActionLink(string name, string actionName, string controllerName)
        {
            return ActionLink(name, actionName, controllerName, null, null);
        }

        public MenuItem ActionLink(string name, string actionName, string controllerName, RouteValueDictionary routeValues)
        {
            return ActionLink(name, actionName, controllerName, routeValues, null);
        }

        public MenuItem ActionLink(string name, string actionName, string controllerName, RouteValueDictionary routeValues, object htmlAttributes)
        {
            // htmlAttributes is an anonymous object turned into a dictionary of attribute names
            // and values.
            var link = _htmlHelper.ActionLink(name, actionName, controllerName, routeValues, new RouteValueDictionary(htmlAttributes));
            var current = _htmlHelper.ViewContext.RouteData.Values;
            // Only controller and action are compared, ignoring case. Other route values such as
            // id are not compared, so every item for the current action is selected. A missing
            // route value reads as null and never matches a non-null name.
            var selected = string.Equals((string)current["controller"], controllerName, StringComparison.OrdinalIgnoreCase)
                           && string.Equals((string)current["action"], actionName, StringComparison.OrdinalIgnoreCase);
            return new MenuItem(link.ToString(), selected);
        }
    }

    /// <summary>
    /// One menu entry: renders as &lt;li&gt; around its link, with class "selected" when current.
    /// </summary>
    public class MenuItem
    {
        public MenuItem(string link, bool selected)
        {
            Link = link;
            Selected = selected;
        }

        public string Link { get; private set; }
        public bool Selected { get; private set; }

        public override string ToString()
        {
            // Link is inserted without encoding because it is already rendered HTML.
            return (Selected ? "<li class=\"selected\">" : "<li>") + Link + "</li>";
        }
    }
}
