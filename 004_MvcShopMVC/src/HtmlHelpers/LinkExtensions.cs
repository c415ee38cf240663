namespace MvcShop.MVC.HtmlHelpers
{
    /// <summary>
    /// Link helpers of the site. No code calls a member yet; the type is named by the test
    /// accessor (LinkExtensions_Accessor).
    /// </summary>
    public static class LinkExtensions
    {
    }
}
