using System.Web.Security;

namespace MvcShop.Models.Services
{
    /// <summary>
    /// Forms authentication for the shop's own users; passwords are stored as SHA1 hashes.
    /// </summary>
    public class FormsAuthenticationService : IFormsAuthenticationService
    {
        public void SignIn(string userName, bool createPersistentCookie)
        {
            FormsAuthentication.SetAuthCookie(userName, createPersistentCookie);
        }

        public void SignOut()
        {
            FormsAuthentication.SignOut();
        }

        public string HashPasswordForStoringInConfigFile(string password)
        {
            return FormsAuthentication.HashPasswordForStoringInConfigFile(password, "SHA1");
        }
    }
}
