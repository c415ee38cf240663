/*
 * A settable Message string that view data models expose.
 */
namespace MvcShop.Models.ViewDataModels
{
    public interface IMessageViewData  {
        string Message { get; set; }
    }

}
