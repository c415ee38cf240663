/*
 * A settable ErrorMessage string that view data models expose.
 */
namespace MvcShop.Models.ViewDataModels
{
    public interface IErrorViewData
    {
        string ErrorMessage { get; set; }
    }

}
