// Stand-in for MvcMembership's user service: find, read, update and delete ASP.NET Membership
// users, in pages, through a MembershipProvider.
using System;
using System.Linq;
using System.Web.Security;
using PagedList;

namespace MvcMembership
{
    public interface IUserService
    {
        IPagedList<MembershipUser> FindAll(int pageIndex, int pageSize);
        IPagedList<MembershipUser> FindByEmail(string emailAddressToMatch, int pageIndex, int pageSize);
        IPagedList<MembershipUser> FindByUserName(string userNameToMatch, int pageIndex, int pageSize);
        MembershipUser Get(Guid providerUserKey);
        void Update(MembershipUser user);
        void Delete(MembershipUser user);
    }

    public class AspNetMembershipProviderWrapper : IUserService
    {
        private readonly MembershipProvider _provider;

        public AspNetMembershipProviderWrapper(MembershipProvider provider)
        {
            _provider = provider;
        }

        public IPagedList<MembershipUser> FindAll(int pageIndex, int pageSize)
        {
            int total;
            return Page(_provider.GetAllUsers(0, int.MaxValue, out total), pageIndex, pageSize);
        }

        public IPagedList<MembershipUser> FindByEmail(string emailAddressToMatch, int pageIndex, int pageSize)
        {
            int total;
            return Page(_provider.FindUsersByEmail(emailAddressToMatch, 0, int.MaxValue, out total), pageIndex, pageSize);
        }

        public IPagedList<MembershipUser> FindByUserName(string userNameToMatch, int pageIndex, int pageSize)
        {
            int total;
            return Page(_provider.FindUsersByName(userNameToMatch, 0, int.MaxValue, out total), pageIndex, pageSize);
        }

        public MembershipUser Get(Guid providerUserKey)
        {
            return _provider.GetUser(providerUserKey, false);
        }

        public void Update(MembershipUser user)
        {
            _provider.UpdateUser(user);
        }

        public void Delete(MembershipUser user)
        {
            _provider.DeleteUser(user.UserName, true);
        }

        private static IPagedList<MembershipUser> Page(MembershipUserCollection users, int pageIndex, int pageSize)
        {
            return new PagedList<MembershipUser>(users.Cast<MembershipUser>(), pageIndex, pageSize);
        }
    }
}
