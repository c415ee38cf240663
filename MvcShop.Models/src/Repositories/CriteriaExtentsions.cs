/*
 * Renames parameters of the second criteria whose names clash with the first, so that the two can
 * be combined without duplicate parameter names.
 */
using System.Linq;

namespace MvcShop.Models.Repositories
{
	/// <summary>
	/// ICriteria 的扩展方法类
	/// </summary>
	public static class CriteriaExtentsions
	{
		/// <summary>
		/// 去除两个条件里面相同字面量,通过修改第二个条件（c2）的字面量顺序来达到目的
		/// </summary>
		/// <param name="c1">第一个条件</param>
		/// <param name="c2">第二个个条件</param>
		public static void UniqueCriteriaParameter(this ICriteria c1, ICriteria c2)
		{
			if ((c1.CriteriaType & c2.CriteriaType) > 0)  //只有有一个不是常数条件，需要去重
			{
				CriteriaParameter p;
				foreach (var p1 in c1.Parameters)
				{
					p = c2.Parameters.FirstOrDefault(x => x.Name == p1.Name);
					if (p != null)
					{
						int i = 1;
						// Appends 1, 2, ... until the name is free in both criteria; Id, when Id1
						// is taken, becomes Id2.
						string testName = p.Name + i.ToString();
						while (c2.Parameters.ToList().Exists(x => x.Name == testName)
							|| c1.Parameters.ToList().Exists(x => x.Name == testName))
						{
							testName = p.Name + (++i).ToString();
						}
						p.Name = testName;
					}
				}
			}
		}
	}
}
