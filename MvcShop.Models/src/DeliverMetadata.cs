/*
 * Declares validation and display rules for a delivery method: a required name of at most 50
 * characters and a required fee shown as currency.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace MvcShop.Models
{
    public class DeliverMetadata
    {
        [StringLength(50, ErrorMessage = "送货方式名称不能超过50字节。")]
        [DisplayName("送货方式名称")]
        [Required(ErrorMessage = "送货方式名称不能为空。")]
        public string DeliverName { get; set; }

        [DataType(DataType.Currency, ErrorMessage = "请输入合法的金额。")]
        [Required(ErrorMessage = "运费不能为空。")]
        [DisplayName("运费")]
        public decimal DeliverMoney { get; set; }
    }
}
