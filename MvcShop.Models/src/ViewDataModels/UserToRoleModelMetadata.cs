/*
 * Holds the validation rules that MetadataType applies to the UserToRoleModel properties with the
 * same names. Each field is required and given a display name.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace MvcShop.Models.ViewDataModels
{
    public class UserToRoleModelMetadata
    {
        /// <summary>
        /// Range rejects 0, which is the unset int value, and any value above 100000000.
        /// </summary>
        [DisplayName("用户ID")]
        [Range(1, 100000000)]
        [Required(ErrorMessage = "用户ID不能空。")]
        public int UserId { get; set; }

        [DisplayName("角色ID")]
        [Required(ErrorMessage = "角色ID不能空。")]
        public int RoleId { get; set; }

        [Required(ErrorMessage = "用户名称不能空。")]
        [DisplayName("用户名称")]
        public string UserName { get; set; }

        [Required(ErrorMessage = "角色名称不能空。")]
        [DisplayName("角色名称")]
        public string RolesName { get; set; }
    }
}
