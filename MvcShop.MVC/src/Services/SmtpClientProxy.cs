/*
 * Forwards Send to a wrapped SmtpClient, so code can use the ISmtpClient interface.
 */
using System.Net.Mail;

namespace MvcShop.MVC.Services
{
	public class SmtpClientProxy : ISmtpClient
	{
		private readonly SmtpClient _smtpClient;

		public SmtpClientProxy(SmtpClient smtpClient)
		{
			_smtpClient = smtpClient;
		}

		public void Send(MailMessage mailMessage)
		{
			_smtpClient.Send(mailMessage);
		}
	}
}
