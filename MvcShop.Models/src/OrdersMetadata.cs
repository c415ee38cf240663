/*
 * Declares data-annotation rules for order fields, marking required values, length limits and the
 * postal-code, mobile-phone and e-mail patterns whose messages a validator reports.
 */
using System.ComponentModel.DataAnnotations;
using MvcShop.Models;
namespace MvcShop.Models
{
    public class OrdersMetadata
    {
        [StringLength(50, ErrorMessage = "客户名称不能超过50个字节.")]
        [Required(ErrorMessage = "客户名称不能为空.")]
        public string CustomerName { get; set; }

        [Required(ErrorMessage = "通讯地址不能为空.")]
        [StringLength(50, ErrorMessage = "通讯地址不能超过100个字节.")]
        public string Address { get; set; }

        [RegularExpression("^[1-9]\\d{5}$", ErrorMessage = "请输入正确的邮编地址.")]
        [Required(ErrorMessage = "邮编不能为空.")]
        public int Postalcode { get; set; }

        [Required(ErrorMessage = "联系电话不能为空.")]
		[RegularExpression("^(13[0-9]|15[0|3|6|7|8|9]|18[8|9])\\d{8}$", ErrorMessage = "请输入正确的手机号码.")]
        public string Phone { get; set; }

        [RegularExpression("\\w+([-+.]\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*", ErrorMessage = "请输入正确的邮件地址.")]
        [Required(ErrorMessage = "邮件地址不能为空.")]
        public string Email { get; set; }

        [Required(ErrorMessage="送货方式不能为空.")]
        public int DId { get; set; }

        /// <summary>
        /// Remark is the only field here without Required, so it may be empty but not longer than
        /// 100 characters.
        /// </summary>
        [StringLength(100, ErrorMessage = "备注不能超过100个字节")]
        public string Remark { get; set; }
    }
}
