/*
 * Attaches DataAnnotations validation rules and display labels to news fields; Title and Content
 * are required, Title is capped at 150 characters, and the two flags and the timestamp carry
 * labels only.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace MvcShop.Models
{
    public class NewsMetadata
    {
        [StringLength(150, ErrorMessage = "新闻标题不能超过50字节。")]
        [DisplayName("新闻标题")]
        [Required(ErrorMessage = "新闻标题不能为空。")]
        public string Title { get; set; }

        [DisplayName("首页显示")]
        public bool HeadLine { get; set; }

        [DisplayName("标题醒目")]
        public bool HighLight { get; set; }

        [Required(ErrorMessage = "新闻内容不能为空。")]
        [DisplayName("新闻内容")]
        public string Content { get; set; }

        [DisplayName("发布时间")]
        public System.DateTime DateTime { get; set; }
    }
}
