using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace MvcShop.Models
{
	#region public class RoleMetadata
	/// <summary>
	/// 角色数据模型
	/// </summary>
	public class RoleMetadata
	{
		/// <summary>
		/// 角色名称
		/// </summary>
		[Required(ErrorMessage = "角色名称必填")]
		[StringLength(50, ErrorMessage = "角色名称不能超过50字节")]
		[DisplayName("角色名称")]
		public string RolesName { get; set; }

		/// <summary>
		/// 角色描述
		/// </summary>
		[DisplayName("角色描述")]
		[StringLength(50, ErrorMessage = "角色描述不能超过50字节")]
		public string Description { get; set; }
	}
	#endregion
}
