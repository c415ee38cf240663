/*
 * Node visibility: Full is 0, the default; InSiteMapPathOnly is 1.
 */
namespace MvcShop.Models.ViewDataModels
{
    public enum MvcSiteMapNodeVisibility
    {
        Full,
        InSiteMapPathOnly
    }
}
