/*
 * Carries the DataAnnotations rules for one poll option. The option text, limited to 50
 * characters, and the color, limited to 6 characters, are both required, and OId holds the id of
 * the poll subject.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace MvcShop.Models
{
    public class MetadataPollOption
    {
        [Required(ErrorMessage = "调查主题不能为空。")]
        [DisplayName("调查主题ID")]
        public int OId { get; set; }

        [DisplayName("具体选项文本")]
        [Required(ErrorMessage = "具体选项文本不能为空。")]
        [StringLength(50, ErrorMessage = "具体选项文本不能超过50位。")]        
        public string Options { get; set; }

        [StringLength(6, ErrorMessage = "颜色不能超过6位。")]
        [DisplayName("颜色")]
        [Required(ErrorMessage = "颜色不能为空。")]
        public string Color { get; set; }

        [DisplayName("选票数")]
        public int Ballots { get; set; }
    }
}
