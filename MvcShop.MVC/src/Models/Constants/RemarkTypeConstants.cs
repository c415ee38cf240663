using MvcShop.Models;

namespace MvcShop.MVC.Models.Constants
{
    /// <summary>
    /// RemarkType values as numbers, for criteria on Remark.RemarkType.
    /// </summary>
    public static class RemarkTypeConstants
    {
        public const int ProductComment = (int)RemarkType.评论;
    }
}
