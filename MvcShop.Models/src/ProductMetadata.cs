/*
 * Validation and display rules for Product, attached through MetadataType so each attribute
 * applies to the Product property of the same name; renaming either side silently drops its rules.
 * Name, keyword and summary are required and capped at 250, the description and all three prices
 * are required, and category, position and stock carry Required too.
 */
namespace MvcShop.Models
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [MetadataType(typeof(ProductMetadata))]
    public partial class Product {
    }

    public class ProductMetadata
    {
        /// <summary>
        /// Only a display name, so ProductId takes part in no validation.
        /// </summary>
        [DisplayName("商品ID")]
        public int ProductId { get; set; }
        [Required(ErrorMessage = "商品名称不能为空.")]
        [StringLength(250, ErrorMessage = "商品名称不能超过250个字节.")]
        [DisplayName("商品名称")]
        public string ProductName { get; set; }
        [Required(ErrorMessage = "类别没有选择.")]
        [DisplayName("类别")]
        public int CategoryId { get; set; }
        /// <summary>
        /// The PositionType placements 1 to 5 pass.
        /// </summary>
        [Required]
        [Range(1,5, ErrorMessage="显示位置不正确.")]
        [DisplayName("显示位置")]
        public int Position { get; set; }
        [Required(ErrorMessage = "关键字不能为空。")]
        [DisplayName("关键字")]
        [StringLength(250, ErrorMessage = "关键字不能超过250个字节.")]
        public string KeyWord { get; set; }
        [Required(ErrorMessage = "商品简述不能为空。")]
        [StringLength(250, ErrorMessage ="商品简述不能超过250个字节.")]
        [DisplayName("商品简述")]
        public string SeoDescription { get; set; }
        /// <summary>
        /// The three prices share the Currency data type and a Required rule; no attribute relates
        /// one price to another.
        /// </summary>
        [DataType(DataType.Currency, ErrorMessage="请输入正确的金额。")]
        [Required(ErrorMessage = "进货价格不能为空")]
        [DisplayName("进货价格")]
        public decimal BuyPrice { get; set; }
        [DataType(DataType.Currency, ErrorMessage = "请输入正确的金额。")]
        [Required(ErrorMessage = "市场价格不能为空")]
        [DisplayName("市场价格")]
        public decimal MarkePrice { get; set; }
        [Required(ErrorMessage = "优惠价格不能为空")]
        [DisplayName("优惠价格")]
        [DataType(DataType.Currency, ErrorMessage = "请输入正确的金额。")]
        public decimal SellPrice { get; set; }
        [Required(ErrorMessage = "详细信息不能为空")]
        [DisplayName("详细信息")]
        [DataType(DataType.Text)]
        public string Description { get; set; }
        /// <summary>
        /// Manufacturer and Producer are optional but capped at 50 when given.
        /// </summary>
        [DisplayName("制造商")]
        [StringLength(50, ErrorMessage="制造商不能超过50个字节")]
        public string Manufacturer { get; set; }
        /// <summary>
        /// Weight has no rule beyond its display name.
        /// </summary>
        [DisplayName("商品重量")]
        public decimal Weight { get; set; }
        [Required(ErrorMessage="库存不能为空。")]
        [DisplayName("商品库存")]
        public int Stock { get; set; }
        [DisplayName("商品产地")]
        [StringLength(50, ErrorMessage = "产地不能超过50个字节")]
        public string Producer { get; set; }
    }
}
