/*
 * Holds required-field messages and display labels for remark properties, which MVC uses to label
 * fields and report missing values during validation.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace MvcShop.Models
{
    public class RemarkMetadata
    {
        [Required(ErrorMessage = "用户名不能为空。"), DisplayName("用户名")]
        public string UserName { get; set; }

        [Required(ErrorMessage = "内容不能为空。"), DisplayName("内容")]
        public string Body { get; set; }

        [Required(ErrorMessage = "类型不能为空。"), DisplayName("类型")]
        public int RemarkType { get; set; }

        /// <summary>
        /// With no DisplayName set, labels and messages for this field fall back to the property
        /// name.
        /// </summary>
        [Required(ErrorMessage = "时间不能为空。")]
        public DateTime DateTime { get; set; }
    }
}
