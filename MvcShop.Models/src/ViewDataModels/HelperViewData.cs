using System.Collections.Generic;
namespace MvcShop.Models.ViewDataModels
{
	/// <summary>
	/// HelperViewData的ViewData派生类
	/// <para>抽象出统一的ViewData继承类，方便维护</para>
	/// </summary>
	public class HelperViewData
	{
		#region 分页后需要用到的变量
		/// <summary>
		/// 分页需要的变量
		/// <para>pageIndex 页数</para>
		/// </summary>
		public int PageIndex { get; set; }

		/// <summary>
		/// 分页需要的变量
		/// <para>count 总条数</para>
		/// </summary>
		public int Count { get; set; }

		/// <summary>
		/// 分页需要的变量
		/// <para>total 总页数</para>
		/// </summary>
		public int Total { get; set; }

		/// <summary>
		/// 分页需要的变量
		/// <para>keyWord 关键词</para>
		/// </summary>
		public string KeyWord { get; set; }
		#endregion

		#region 单条数据及多条数据

		/// <summary>
		/// 单条数据 不知道如何代表使用Helper还是Helper的序列，所以把Helper是设置为英语语法的名词是Helper,而Helper序列用Helpers替换
		/// </summary>
		public Helper Helper { get; set; }

		/// <summary>
		/// 多条数据
		/// </summary>
		public IEnumerable<Helper> Helpers { get; set; }

		/// <summary>
		/// 单条数据,不知道怎么去代表单数还是复数，所以先按单数 全局加Helpers就代表复数了
		/// </summary>
		public HelpCategory HelpCategory { get; set; }

		/// <summary>
		/// 多条数据
		/// </summary>
		public IEnumerable<HelpCategory> HelpCategories { get; set; }

		/// <summary>
		/// 顶层帮助列表
		/// </summary>
		public IEnumerable<HelpList> HelpList { get; set; }

		/// <summary>
		/// 底层帮助列表
		/// </summary>
		public IEnumerable<DHelpList> DHelpList { get; set; }

		#endregion

		#region 流利接口
		/// <summary>
		/// 设置 pageIndex 属性
		/// </summary>
		/// <param name="pageIndex">pageIndex 属于视图传递回来的参数</param>
		/// <returns>HelperViewData</returns>
		public HelperViewData WithPageIndex(int pageIndex)
		{
			// The fluent setters change this instance and return it for chaining. Unlike
			// OrdersViewData, this class does not derive from ViewDataBase, so it has no Message
			// or ErrorMessage.
			PageIndex = pageIndex;
			return this;
		}

		/// <summary>
		/// 设置 count 属性
		/// </summary>
		/// <param name="count">通过数据查询的总条数</param>
		/// <returns>HelperViewData</returns>
		public HelperViewData WithCount(int count)
		{
			// Set this before WithTotal, because the page total is computed from Count.
			Count = count;
			return this;
		}

		/// <summary>
		/// 设置 total 属性
		/// </summary>
		/// <param name="pageSize">pageSize 默认值</param>
		/// <returns>HelperViewData</returns>
		public HelperViewData WithTotal(int pageSize)
		{
			// Ceiling division, never below one page. Count 21 with pageSize 10 gives 3, and Count
			// 0 gives 1. A pageSize of 0 throws DivideByZeroException.
			Total = System.Math.Max((Count + pageSize - 1) / pageSize, 1);
			return this;
		}

		/// <summary>
		/// 设置 KeyWord 属性
		/// </summary>
		/// <param name="keyWord">从视图传递过来的查询字符 此处 keyWord 需要 encode 操作</param>
		/// <returns>HelperViewData</returns>
		public HelperViewData WithKeyWord(string keyWord)
		{
			// The keyword is stored exactly as given; no encoding happens here.
			KeyWord = keyWord;
			return this;
		}

		/// <summary>
		/// 设置 Helper 单条数据属性
		/// </summary>
		/// <param name="helper">Helper 对象</param>
		/// <returns>HelperViewData</returns>
		public HelperViewData WithHelper(Helper helper)
		{
			this.Helper = helper;
			return this;
		}

		/// <summary>
		/// 设置 Helpers 多条 Helper 数据属性
		/// </summary>
		/// <param name="helpers">Helpers 对象</param>
		/// <returns>HelperViewData</returns>
		public HelperViewData WithHelpers(IEnumerable<Helper> helpers)
		{
			// The reference is stored as given, so a deferred query runs only when the view
			// enumerates it.
			Helpers = helpers;
			return this;
		}

		/// <summary>
		/// 设置 HelpCategory 单条数据属性
		/// </summary>
		/// <param name="helpCategory">HelpCategory 对象</param>
		/// <returns>HelperViewData</returns>
		public HelperViewData WithHelpCategory(HelpCategory helpCategory)
		{
			this.HelpCategory = helpCategory;
			return this;
		}

		/// <summary>
		/// 设置 HelpCategories 多条 HelpCategory 数据属性
		/// </summary>
		/// <param name="helpCategories">HelpCategories 对象</param>
		/// <returns>HelperViewData</returns>
		public HelperViewData WithHelpCategories(IEnumerable<HelpCategory> helpCategories)
		{
			HelpCategories = helpCategories;
			return this;
		}

		/// <summary>
		/// 设置 HelpList 顶层帮助列表属性
		/// </summary>
		/// <param name="helpList">HelpList 顶层帮助列表对象 </param>
		/// <returns>HelperViewData</returns>
		public HelperViewData WithHelpList(IEnumerable<HelpList> helpList)
		{
			// The top-level list is stored by reference without copying.
			this.HelpList = helpList;
			return this;
		}

		/// <summary>
		/// 设置 DHelpList 底层帮助列表属性
		/// </summary>
		/// <param name="dHelpList">DHelpList 底层帮助列表对象</param>
		/// <returns>HelperViewData</returns>
		public HelperViewData WithDHelpList(IEnumerable<DHelpList>dHelpList)
		{
			// The bottom-level list is stored by reference without copying.
			this.DHelpList = dHelpList;
			return this;
		}
		#endregion
	}

	/// <summary>
	/// HelperViewData的ViewData类
	/// </summary>
	public static class HelperView
	{
		/// <summary>
		/// HelperViewData的ViewData派生类 Data 对象获取
		/// </summary>
		public static HelperViewData Data { get { return new HelperViewData(); } }
	}
}
