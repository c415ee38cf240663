namespace MvcShop.Models
{
    /// <summary>
    /// Product placement kinds, numbered 1 to 5; names are used as shown labels.
    /// </summary>
    public enum PositionType
    {
        Admin = 0, // marks the admin product form; not a placement
        普通商品 = 1,
        推荐商品,
        热门商品,
        特价商品,
        最新上架
    }
}
