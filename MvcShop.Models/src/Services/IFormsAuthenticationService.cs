/*
 * Sign-in, sign-out and password hashing; SignIn can request a persistent cookie.
 */
namespace MvcShop.Models.Services
{
    public interface IFormsAuthenticationService  {
        void SignIn(string userName, bool createPersistentCookie);
        void SignOut();
        string HashPasswordForStoringInConfigFile(string password);
    }
}
