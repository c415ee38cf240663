/*
 * Account calls: ValidateUser and ValidateRole return bool and pass the user id or Role out, while
 * CreateUser reports its outcome as a MembershipCreateStatus from System.Web.Security.
 */
namespace MvcShop.Models.Services
{
    using System.Web.Security;

    public interface IMembershipService {
        int MinPasswordLength { get; }
        bool ValidateUser(string userName, string password, out int userId);
        bool ValidateRole(int userId, out Role role);
        MembershipCreateStatus CreateUser(RegisterModel register);
        bool ChangePassword(string userName, string oldPassword, string newPassword);
    }
}
