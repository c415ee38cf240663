/*
 * View model joining a user and a role by id and name, validated through the rules in
 * UserToRoleModelMetadata.
 */
using System.ComponentModel.DataAnnotations;

namespace MvcShop.Models.ViewDataModels
{
    [MetadataType(typeof(UserToRoleModelMetadata))]
    public class UserToRoleModel
    {
        public int UserRoleId { get; set; }

        public int UserId { get; set; }

        public int RoleId { get; set; }

        public string UserName { get; set; }

        public string RolesName { get; set; }
    }
}
