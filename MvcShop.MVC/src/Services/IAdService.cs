/*
 * Gets ad HTML for a site URL, as one ad or as a list with an optional num.
 */
namespace MvcShop.MVC.Services
{
    public interface IAdService
    {
        string GetSingleAdHtmlContent(string siteUrl);
        string GetListAdHtmlContent(string siteUrl, int? num);
    }
}
