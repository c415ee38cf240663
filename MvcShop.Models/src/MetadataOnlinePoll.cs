/*
 * Holds the DataAnnotations rules for an online poll's fields. Validation that reads these
 * attributes rejects a missing Subject, Charttype or Selectmode, and rejects any of them longer
 * than 50 characters.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace MvcShop.Models
{
    public class MetadataOnlinePoll
    {
        [DisplayName("调查主题")]
        [Required(ErrorMessage = "调查主题不能为空。")]
        [StringLength(50, ErrorMessage = "调查主题不能超过50位。")]
        public string Subject { get; set; }

        [DisplayName("图类型")]
        [StringLength(50, ErrorMessage = "图类型不能超过10位。")]
        [Required(ErrorMessage = "图类型。")]
        public string Charttype { get; set; }

        [DisplayName("问题类型")]
        [Required(ErrorMessage = "问题类型不能为空。")]
        [StringLength(50, ErrorMessage = "问题类型不能超过10位。")]
        public string Selectmode { get; set; }
    }
}
