/*
 * Declares DataAnnotations rules and display labels for a user's personal, contact and company
 * fields. Name, Sex, Mobile and Postalcode are required, most strings are length-capped, and
 * Mobile, Email and Postalcode must match patterns.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace MvcShop.Models
{
    public class UserInfoMetadata
    {
        [Required(ErrorMessage = "用户Id为空。")]
        public int UserId { get; set; }

        [StringLength(50, ErrorMessage = "姓名长度必须小于50位。")]
        [Required(ErrorMessage = "姓名不能为空。")]
        [System.ComponentModel.DisplayName("姓名")]
        public string Name { get; set; }

        /// <summary>
        /// Sex is capped at two characters, and Required also rejects an empty string.
        /// </summary>
        [System.ComponentModel.DisplayName("性别")]
        [Required(ErrorMessage = "性别不能为空。")]
        [StringLength(2, ErrorMessage = "性别长度必须小于2位。")]
        public string Sex { get; set; }

        [System.ComponentModel.DisplayName("身分证号")]
        public string Identity { get; set; }

        [System.ComponentModel.DisplayName("省")]
        [StringLength(20, ErrorMessage = "省份长度必须小于20位。")]
        public string Region { get; set; }
  
        [StringLength(20, ErrorMessage = "城市长度必须小于20位。")]
        [System.ComponentModel.DisplayName("市")]
        public string City { get; set; }

        [StringLength(20, ErrorMessage = "地区长度必须小于20位。")]
        [System.ComponentModel.DisplayName("区")]
        public string Area { get; set; }

        /// <summary>
        /// The whole value must be a 13, 15 or 18 prefix with one allowed third character plus
        /// eight digits, e.g. 13812345678.
        /// </summary>
        [RegularExpression(@"^(13[0-9]|15[0|3|6|7|8|9]|18[8|9])\d{8}$", ErrorMessage = "请输入正确的手机号码.")]
        [System.ComponentModel.DisplayName("手机")]
        [Required(ErrorMessage = "手机不能为空。")]
        public string Mobile { get; set; }

        [System.ComponentModel.DisplayName("电话")]
        public string Phone { get; set; }

        [System.ComponentModel.DisplayName("您的职务")]
        [StringLength(50, ErrorMessage = "职务长度必须小于50位。")]
        public string YourJobs { get; set; }

        [System.ComponentModel.DisplayName("公司名称")]
        [StringLength(50, ErrorMessage = "公司名称长度必须小于50位。")]
        public string CompanyName { get; set; }

        [StringLength(225, ErrorMessage = "公司地址长度必须小于225位。")]
        [System.ComponentModel.DisplayName("公司地址")]
        public string CompanyAddress { get; set; }

        [RegularExpression(@"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*", ErrorMessage = "请输入正确的邮件地址.")]
        [System.ComponentModel.DisplayName("电子邮件")]
        public string Email { get; set; }


        /// <summary>
        /// The pattern is checked on the int's string form, so only values from 100000 to 999999
        /// pass.
        /// </summary>
        [Required(ErrorMessage = "邮编不能为空。")]
        [System.ComponentModel.DisplayName("邮编")]
        [RegularExpression(@"^[1-9]\d{5}$", ErrorMessage = "请输入正确的邮编地址。")]
        public int Postalcode { get; set; }
    }
}
