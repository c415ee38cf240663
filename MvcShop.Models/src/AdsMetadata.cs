/*
 * Declares display names and validation rules for an ad's fields through DataAnnotations
 * attributes, covering its mark, text, image and link paths, enabled flag, and start and end
 * dates.
 */
namespace MvcShop.Models
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// Ads的更新与新增验证
    /// </summary>
    public class AdsMetadata
    {
        public int AdsId { get; set; }

        [DisplayName("标识")]
        [Required(ErrorMessage="标识不能为空。")]
        [StringLength(50, ErrorMessage = "标识长度不能超过50字节。")]
        public string Mark { get; set; }

        [DisplayName("文字广告")]
        [StringLength(200, ErrorMessage = "文字广告长度不能超过200字节。")]
        public string Text { get; set; }

        /// <summary>
        /// DataType.Url only marks the value for display and editing as a URL; the length limit is
        /// the only check applied here.
        /// </summary>
        [DisplayName("广告图片路径")]
        [StringLength(100, ErrorMessage = "广告图片路径长度不能超过100字节。")]
        [DataType(DataType.Url)]
        public string ImageUrl { get; set; }

        [DisplayName("广告链接路径")]
        [StringLength(200, ErrorMessage = "广告链接路径长度不能超过200字节。")]
        public string LinkUrl { get; set; }

        /// <summary>
        /// A bool can't be null, so Required never rejects a set value here; false counts as
        /// present, just as for the non-nullable dates below.
        /// </summary>
        [Required]
        [DisplayName("是否启用")]
        public bool IsUsed { get; set; }

        [DisplayName("起始日期")]
        [Required(ErrorMessage = "起始日期不能为空。")]
        [DataType(DataType.DateTime)]
        public DateTime AddDate { get; set; }

        [DisplayName("结束日期")]
        [Required(ErrorMessage = "结束日期不能为空。")]
        [DataType(DataType.DateTime)]
        public DateTime EndDate { get; set; }
    }
}
