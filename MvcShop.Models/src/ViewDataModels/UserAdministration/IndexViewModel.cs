/*
 * Model for the user administration index: one page of membership users plus all role names.
 */
using System.Collections.Generic;
using System.Web.Security;
using PagedList;

namespace MvcShop.Models.ViewDataModels.UserAdministration
{
    public class IndexViewModel
    {
        public IPagedList<MembershipUser> Users { get; set; }
        public IEnumerable<string> Roles { get; set; }
    }
}
