/*
 * Remark kinds numbered 1 to 4; default value 0 names none.
 */
namespace MvcShop.Models
{

    public enum RemarkType 
    {
        评论 = 1,
        评论的回复,
        咨询,
        咨询的回复
    }
}
