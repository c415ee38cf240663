using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using System.Web.UI;
using PagedList;
using System.Web.Hosting;

namespace MvcShop.Models
{
    /// <summary>
    /// 产品图片集
    /// </summary>
    public class Product_ImageMetadata
    {
        /// <summary>
        /// 产品id
        /// </summary>
        [Required(ErrorMessage = "产品id不能为空.")]
        public int ProductId { get; set; }
        /// <summary>
        /// 图片存放路径
        /// </summary>
        [Required(ErrorMessage = "图片存放路径不能为空.")]
        [StringLength(200, ErrorMessage = "图片存放路径过长.")]
        public string ImageAddress { get; set; }
    }
}
