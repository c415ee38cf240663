/*
 * Declares data-annotation rules for address-book fields: which values are required, the maximum
 * string lengths, the regular-expression formats, and the display names and messages that a
 * validator reading these attributes reports.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace MvcShop.Models
{
	public class AddressBookMetadata
	{
		[Required(ErrorMessage = "用户名称不能为空。")]
		[StringLength(50, ErrorMessage = "用户名称不能超过50个字节。")]
		[DisplayName("用户名称")]
		public string UserName { get; set; }

		[DisplayName("姓名")]
		[Required(ErrorMessage = "客户名称不能为空。")]
		[StringLength(50, ErrorMessage = "客户名称不能超过50个字节。")]
		public string CustomerName { get; set; }

		[StringLength(50, ErrorMessage = "地址不能超过100个字节。")]
		[Required(ErrorMessage = "地址不能为空。")]
		[DisplayName("地址")]
		public string Address { get; set; }

		[StringLength(50, ErrorMessage = "省份不能超过50个字节。")]
		[Required(ErrorMessage = "必须提供该地址所在的省、市及行政区信息。")]
		[DisplayName("省份")]
		public string Province { get; set; }

		/// <summary>
		/// City and County carry no Required attribute, so an empty value passes and only the
		/// 50-character limit applies.
		/// </summary>
		[StringLength(50, ErrorMessage = "城市不能超过50个字节。")]
		[DisplayName("城市")]
		public string City { get; set; }

		[DisplayName("地区")]
		[StringLength(50, ErrorMessage = "地区不能超过50个字节。")]
		public string County { get; set; }

		/// <summary>
		/// The pattern is matched against the number's text, which must be six digits with the
		/// first not zero, so 100080 passes and 12345 fails.
		/// </summary>
		[RegularExpression("^[1-9]\\d{5}$", ErrorMessage = "请输入正确的邮编地址。")]
		[DisplayName("邮编")]
		[Required(ErrorMessage = "邮编不能为空。")]
		public int Postalcode { get; set; }

		[RegularExpression("^(13[0-9]|15[0|3|6|7|8|9]|18[8|9])\\d{8}$", ErrorMessage = "请输入手机号码。")]
		[DisplayName("电话")]
		[Required(ErrorMessage = "电话不能为空。")]
		public string Phone { get; set; }
	}
}
