/*
 * MetadataType attaches these annotations to HelpCategory, matched by property name, so
 * CategoryName is required and capped at 50.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace MvcShop.Models
{
    [MetadataType(typeof(HelpCategoryMetadata))]
    public partial class HelpCategory { }
    public class HelpCategoryMetadata
    {
        [Required(ErrorMessage="帮助类目名称不能为空。")]
        [StringLength(50,ErrorMessage="帮助类目名称不能超过50字节。")]
        [DisplayName("帮助类目名称")]
        public string CategoryName { get; set; }
    }
}
