/*
 * Attaches validation rules to UserRole: the MetadataType attribute makes the Required messages
 * declared on UserRoleMetadata's UserId and RoleId apply to UserRole's properties of the same
 * names.
 */
using System.ComponentModel.DataAnnotations;

namespace MvcShop.Models
{
    //模型级验证
    [MetadataType(typeof(UserRoleMetadata))]
    public partial class UserRole
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public UserRole()
        { }
    }
    public class UserRoleMetadata
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        [Required(ErrorMessage = "用户ID不能空。")]
        public int UserId { get; set; }

        /// <summary>
        /// 角色ID
        /// </summary>
        [Required(ErrorMessage = "角色ID不能空。")]
        public int RoleId { get; set; }
    }

}
