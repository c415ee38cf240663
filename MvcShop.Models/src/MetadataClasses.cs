/*
 * Defines display names and validation rules for gift-card and user-balance models, and a runner
 * that checks an object against the rules. GetErrors looks for a MetadataTypeAttribute on the
 * object's type and takes its attributes from that metadata class, or from the type itself when
 * there is none. It pairs metadata properties with model properties by name, tests each validation
 * attribute against the model's current value, and returns an ErrorInfo for each failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using System.Web.Mvc;
using xVal.ServerSide;

namespace MvcShop.Models {
    #region Class GiftCardMetadata
    /// <summary>
    /// Property names here must match the model's property names, because the runner pairs them by
    /// name and skips unmatched ones.
    /// </summary>
    public class GiftCardMetadata {
        [DisplayName("礼品卡密码")]
        [Required(ErrorMessage = "礼品卡密码不能为空。")]
        [StringLength(50, ErrorMessage = "礼品卡密码不能超过50字节。")]
        public string GiftCardKey {
            get;
            set;
        }

        [Required(ErrorMessage = "礼品卡卡号不能为空。")]
        [StringLength(50, ErrorMessage = "礼品卡卡号不能超过50字节。")]
        [DisplayName("礼品卡卡号")]
        public string GiftCardNo {
            get;
            set;
        }

        [DataType(DataType.Currency, ErrorMessage = "请输入正确的金额。")]
        [DisplayName("礼品卡面值")]
        [Required(ErrorMessage = "礼品卡面值不能为空。")]
        public decimal GiftCardValue {
            get;
            set;
        }

        [DisplayName("是否使用")]
        [Required]
        public bool IsUsed {
            get;
            set;
        }

        [DataType(DataType.DateTime)]
        [DisplayName("生成时间")]
        public System.DateTime CreateTime {
            get;
            set;
        }

        [DataType(DataType.DateTime)]
        [DisplayName("允值时间")]
        public DateTime UsedTime {
            get;
            set;
        }

        [StringLength(50, ErrorMessage = "不能超过50字节。")]
        [DisplayName("用户名")]
        public string UserName {
            get;
            set;
        }
    }
    #endregion

    #region Class UserAmountMetadata
    public class UserAmountMetadata {
        [Required(ErrorMessage = "用户名不能为空。")]
        [StringLength(50, ErrorMessage = "用户名不能超过50字节。")]
        [DisplayName("用户名")]
        public string UserName {
            get;
            set;
        }

        [DisplayName("账户金额")]
        [Required(ErrorMessage = "账户金额不能为空。")]
        [StringLength(225)]
        public string Amount {
            get;
            set;
        }
    }
    #endregion

    public static class DataAnnotationsValidationRunner {
        public static IEnumerable<ErrorInfo> GetErrors(object instance) {
            // Passing true also picks up a MetadataTypeAttribute declared on a base type; a null
            // instance throws here.
            var buddyClass = instance.GetType().GetCustomAttributes(typeof(MetadataTypeAttribute), true).OfType<MetadataTypeAttribute>().FirstOrDefault();
            var metadataClassType = (buddyClass != null) ? buddyClass.MetadataClassType : instance.GetType();

            var buddyProperties = TypeDescriptor.GetProperties(metadataClassType).Cast<PropertyDescriptor>();
            var modelProperties = TypeDescriptor.GetProperties(instance.GetType()).Cast<PropertyDescriptor>();

            //select the ValidationAttributes on paired properties
            return from buddyProp in buddyProperties
                   join modelProp in modelProperties on buddyProp.Name equals modelProp.Name
                   from attribute in buddyProp.Attributes.OfType<ValidationAttribute>()
                   where !attribute.IsValid(modelProp.GetValue(instance))
                   select new ErrorInfo(buddyProp.Name, attribute.FormatErrorMessage(string.Empty), instance);
        }
    }
}
