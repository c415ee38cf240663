/*
 * Form models for changing a password, logging on and registering, whose data-annotation
 * attributes set the display labels and the checks run during model binding. Class-level
 * PropertiesMustMatch attributes name the password and confirmation pair to compare, and every
 * field is Required.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;


using System.Web;

using MvcShop.Models.Services;

namespace MvcShop.Models
{
    //修改密码
    [PropertiesMustMatch("NewPassword", "ConfirmPassword", ErrorMessage = "新的密码和确认密码不匹配。")]
    public class ChangePasswordModel
    {
        [Required]
        [DataType(DataType.Password)]
        [DisplayName("当前密码")]
        public string OldPassword { get; set; }

        /// <summary>
        /// Only the password being set goes through ValidatePasswordLength; the confirmation is
        /// tied to it by the class-level match attribute instead.
        /// </summary>
        [Required]
        [ValidatePasswordLength]
        [DataType(DataType.Password)]
        [DisplayName("新的密码")]
        public string NewPassword { get; set; }

        [Required]
        [DataType(DataType.Password)]
        [DisplayName("确认密码")]
        public string ConfirmPassword { get; set; }
    }
    //登陆
    public class LogOnModel
    {
        [Required]
  
        [DisplayName("用户名")]
        public string UserName { get; set; }

        [Required]
        [DataType(DataType.Password)]
        [DisplayName("密码")]
        public string Password { get; set; }
    }

    //注册
    [PropertiesMustMatch("Password", "ConfirmPassword", ErrorMessage = "密码和确认密码不匹配。")]
    public class RegisterModel
    {
        [Required]
        [DisplayName("用户名")]
        public string UserName { get; set; }

        [Required]
        [DataType(DataType.EmailAddress)]
        [DisplayName("Email地址")]
        public string Email { get; set; }

        /// <summary>
        /// As in ChangePasswordModel, only Password carries ValidatePasswordLength.
        /// </summary>
        [Required]
        [DataType(DataType.Password)]
        [DisplayName("密码")]
        [ValidatePasswordLength]
        public string Password { get; set; }

        [DisplayName("确认密码")]
        [DataType(DataType.Password)]
        [Required]
        public string ConfirmPassword { get; set; }
    }

}
