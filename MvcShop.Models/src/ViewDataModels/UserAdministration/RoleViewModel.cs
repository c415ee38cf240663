/*
 * Model pairing one role name with the membership users in it.
 */
using System.Collections.Generic;
using System.Web.Security;

namespace MvcShop.Models.ViewDataModels.UserAdministration
{
    public class RoleViewModel
    {
        public string Role { get; set; }
        public IEnumerable<MembershipUser> Users { get; set; }
    }
}
