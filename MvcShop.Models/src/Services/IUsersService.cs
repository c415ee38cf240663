/*
 * User calls covering role mapping, validation, creation, lookups and password change.
 * ValidateUser and ValidateRole return bool and pass the user id or Role out, and GetUser returns
 * an int with online status as an out bool. GetCAR lists FControllerAction entries filtered by
 * ICriteria, paged, ordered and tied to a role id.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using MvcShop.Models.Repositories;
using MvcShop.Models.ViewDataModels;
namespace MvcShop.Models.Services
{
    public interface IUsersService
    {
        int MinRequiredPasswordLength { get; }
        IEnumerable<UserToRoleModel> GetUserToRole();
        bool ValidateUser(string userName, string password,out int userId);
        void CreateUser(User user);
        int GetUser(string userName,out bool userIsOnline);
        UserInfo GetUserInfoByName(string name);
        bool ChangePassword(string userName, string oldPassword, string newPassword);
        bool ValidateRole(int userId, out Role role);
        IEnumerable<FControllerAction> GetCAR(ICriteria criteria, int page, int pageSize, Order orderExpr,int roleId);
    }
}
