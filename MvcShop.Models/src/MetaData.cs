/*
 * Validation rules for the partial Product_property and Category entity classes, attached through
 * MetadataType buddy classes so DataAnnotations validation reads them.
 */
using System.ComponentModel.DataAnnotations;


namespace MvcShop.Models
{
    [MetadataType(typeof(Product_propertyMetadata))]
    public partial class Product_property
    {
    }
    public class Product_propertyMetadata
    {
        [Required(ErrorMessage = "属性名称不能为空.")]
        [StringLength(50, ErrorMessage = "属性名称不能超过50个字符.")]
        public string PropertyName { get; set; }
    }
    [MetadataType(typeof(CategoryMetadata))]
    public partial class Category
    {
    }
    public class CategoryMetadata
    {
        /// <summary>
        /// StringLength(50) and Required together mean an empty or missing name fails, and so does
        /// one of 51 characters.
        /// </summary>
        [StringLength(50, ErrorMessage = "类别名称的长度不能超过50个字符.")]
        [Required(ErrorMessage = "类别名称必填")]
        public string CategoryName { get; set; }
    }
}
