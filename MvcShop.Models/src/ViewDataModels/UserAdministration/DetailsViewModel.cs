/*
 * Holds what a user-details view shows: the membership user, a display name, a status, and role
 * names mapped to flags.
 */
using System.Collections.Generic;
using System.Web.Security;

namespace MvcShop.Models.ViewDataModels.UserAdministration
{
	public class DetailsViewModel
	{
		public enum StatusEnum { Offline, Online, LockedOut, NotApproved };
		public string DisplayName { get; set; }
		public StatusEnum Status { get; set; }
		public MembershipUser User { get; set; }
		public IDictionary<string, bool> Roles { get; set; }
	}
}
