/*
 * Base view data carrying an info message and an error message, each set through a chainable
 * method that returns this.
 */
namespace MvcShop.Models.ViewDataModels
{
	public class ViewDataBase : IMessageViewData, IErrorViewData
	{
		public string Message { get; set; }

		public string ErrorMessage { get; set; }

		public ViewDataBase WithErrorMessage(string errorMessage)
		{
			ErrorMessage = errorMessage;
			return this;
		}

		public ViewDataBase WithMessage(string message)
		{
			Message = message;
			return this;
		}
	}
}
