using System.Collections.Generic;
using System.Data.Objects;
using MvcShop.Models.ViewDataModels.UserAdministration;
using System.Data.SqlTypes;
using System.Security;

namespace MvcShop.Models.Repositories
{
	#region BracketsOrCriteria(or)
	/// <summary>
	/// Or 类型（ (。。) or (。。)）
	/// </summary>
	public class BracketsOrCriteria : BaseCriteria
	{
		/// <summary>
		/// 第一组条件
		/// </summary>
		protected ICriteria c1;
		/// <summary>
		/// 第二组条件
		/// </summary>
		protected ICriteria c2;

		/// <summary>
		/// BracketsOrCriteria类的构造函数
		/// </summary>
		/// <param name="c1">第一组条件</param>
		/// <param name="c2">第二组条件</param>
		public BracketsOrCriteria(ICriteria c1, ICriteria c2)
		{
			this.c1 = c1;
			this.c2 = c2;
			// The combined type is the bitwise union of both flags, so a parameter from either
			// side makes the whole OR count as parameterised.
			this.CriteriaType = c1.CriteriaType | c2.CriteriaType;
			// Renaming has to happen before the parameters are merged below, so that both sets
			// land in one list without two parameters of the same name.
			c1.UniqueCriteriaParameter(c2);
			// 带参数的条件，合并其参数
			if (c1.CriteriaType == CriteriaType.Parameter)
				parameters.AddRange(c1.Parameters);
			if (c2.CriteriaType == CriteriaType.Parameter)
				parameters.AddRange(c2.Parameters);
		}
		/// <summary>
		/// 获取条件表达式
		/// </summary>
		public override string Expression
		{
			// Each side keeps its own brackets, so any AND inside c1 or c2 still binds tighter
			// than this OR.
			get { return string.Format("({0}) OR ({1})", c1.Expression, c2.Expression); }
		}
	}
	#endregion
}
