/*
 * Validation and display annotations for Helper, attached by MetadataType and matched to its
 * properties by name: the category id, the title (capped at 100) and the content, each marked
 * Required.
 */
namespace MvcShop.Models
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [MetadataType(typeof(HelperMetadata))]
    public partial class Helper
    {
    }
    public class HelperMetadata
    {
        [Required(ErrorMessage="帮助类目Id不能为空。")]
        [DisplayName("帮助类目")]
        public int CategoryId { get; set; }
        [Required(ErrorMessage="帮助标题不能为空。")]
        [DisplayName("帮助标题")]
        [StringLength(100, ErrorMessage="帮助标题不能超过100字节。")]
        public string HelperName { get; set; }
        [Required(ErrorMessage="帮助内容不能为空。")]
        [DisplayName("帮助内容")]
        public string HelperContent { get; set; }
    }
}
