namespace MvcShop.MVC.Services {
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System.Net.Mail;

    /// <summary>
    /// Provides a strongly-typed accessor for members of the class <see
    /// cref="MvcShop.MVC.Services.ISmtpClient"/>. This accessor is used to
    /// call non-public methods of the target class.
    /// </summary>
    [ShadowingAttribute("MvcShop.MVC.Services.ISmtpClient")]
    public interface ISmtpClient_Accessor {

        [ShadowingAttribute("Send@1")]
        void Send(MailMessage mailMessage);
    }
}
