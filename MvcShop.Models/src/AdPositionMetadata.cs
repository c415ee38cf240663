/*
 * Declares display names and validation rules for an ad position's fields through DataAnnotations
 * attributes: mark and type are required and capped at 50 characters, and the description is
 * optional, up to 100.
 */
namespace MvcShop.Models
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// AdPosition的更新与新增验证
    /// </summary>
    public class AdPositionMetadata
    {
        /// <summary>
        /// Carries no attributes, so it has neither a display name nor a validation rule.
        /// </summary>
        public int AdPositionId { get; set; }

        [DisplayName("标识")]
        [Required(ErrorMessage="标识不能为空。")]
        [StringLength(50, ErrorMessage = "标识长度不能超过50字节。")]
        public string Mark { get; set; }

        [Required(ErrorMessage = "类型不能为空。")]
        [DisplayName("类型")]
        [StringLength(50, ErrorMessage = "类型长度不能超过50字节。")]
        public string Type { get; set; }

        [DisplayName("详细描述")]
        [StringLength(100, ErrorMessage = "详细描述长度不能超过100字节。")]
        public string Description { get; set; }
    }
}
