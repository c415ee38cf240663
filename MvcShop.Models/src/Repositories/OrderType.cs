/*
 * Sort directions with alias names: every ascending name is 0, every descending name 1.
 */
namespace MvcShop.Models.Repositories
{
    public enum OrderType
    {
        ASC,
        DESC,
        Asc = ASC,
        Desc = DESC,
        ascending = ASC,
        descending = DESC,
        Descending = DESC
    }
}
