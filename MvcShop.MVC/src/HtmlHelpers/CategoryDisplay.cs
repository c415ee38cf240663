/*
 * Two display modes, Edit and View, with explicit values 0 and 1.
 */
namespace MvcShop.MVC.HtmlHelpers
{
    public enum CategoryDisplay
    {
        Edit = 0,
        View = 1
    }
}
