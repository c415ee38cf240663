/*
 * Wraps sending a System.Net.Mail MailMessage behind a single Send method.
 */
using System.Net.Mail;

namespace MvcShop.MVC.Services
{
    public interface ISmtpClient
    {
        void Send(MailMessage mailMessage);
    }
}
