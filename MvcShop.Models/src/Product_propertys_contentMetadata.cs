/*
 * Validation rules for a product's property content: both ids are marked required, and the content
 * must be present and at most 200 characters.
 */
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;

namespace MvcShop.Models
{
    public class Product_propertys_contentMetadata
    {
        [Required]
        public int ProductId { get; set; }
        [Required]
        public int PropertyId { get; set; }
        [StringLength(200, ErrorMessage = "商品属性内容不能超过200个字符.")]
        [Required(ErrorMessage = "商品属性内容不能为空.")]
        public string PropertyContent { get; set; }
    }
}
