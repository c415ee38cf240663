/*
 * Describes a controller or action entry for validation and display: each property pairs a value
 * with DataAnnotations attributes that give its display name, a 50-character limit on text fields,
 * and messages for required fields.
 */
#region 命名空间
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
#endregion

namespace MvcShop.Models
{
    /// <summary>
    /// Name is the only required text field; ControlerName, ControlerDescription and
    /// ActionDescription may be left empty but are capped at 50 characters. IsControler marks
    /// whether the entry is a controller, and the two role flags mark a blanket deny or allow for
    /// all roles.
    /// </summary>
    public class ControllerActionMetadata
    {
        /// <summary>
        /// 控制器的名称
        /// </summary>
        [StringLength(50, ErrorMessage = "控制器的名称不能超过50字节。")]
        [DisplayName("控制器名称")]
        public string ControlerName { get; set; }

        /// <summary>
        /// 控制器或Action的名称
        /// </summary>
        [Required(ErrorMessage = "控制器或Action的名称必填。")]
        [StringLength(50, ErrorMessage = "控制器或Action的名称不能超过50字节。")]
        [DisplayName("控制器或Action")]
        public string Name { get; set; }

        /// <summary>
        /// 控制器的描述
        /// </summary>
        [DisplayName("控制器描述")]
        [StringLength(50, ErrorMessage = "控制器的描述不能超过50字节。")]
        public string ControlerDescription { get; set; }

        /// <summary>
        /// Action的描述
        /// </summary>
        [StringLength(50, ErrorMessage = "Action的描述不能超过50字节。")]
        [DisplayName("Action描述")]
        public string ActionDescription { get; set; }

        /// <summary>
        /// 是否控制器
        /// </summary>
        [DisplayName("是否控制器")]
        [Required(ErrorMessage = "控制器或Action的类型必填。")]
        public bool IsControler { get; set; }

        /// <summary>
        /// 禁止所有角色
        /// </summary>
        [DisplayName("禁止所有角色")]
        public bool IsAllowedNoneRoles { get; set; }

        /// <summary>
        /// 充许所有角色
        /// </summary>
        [DisplayName("充许所有角色")]
        public bool IsAllowedAllRoles { get; set; }
    }
}
