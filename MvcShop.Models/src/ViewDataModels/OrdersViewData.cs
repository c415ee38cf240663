using System.Collections.Generic;

namespace MvcShop.Models.ViewDataModels
{
	/// <summary>
	/// 订单的ViewData派生类
	/// <para>抽象出统一的ViewData继承类，方便维护</para>
	/// </summary>
	public class OrdersViewData : ViewDataBase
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
		/// 单条数据 Orders 这里用的是英语语法的复数，因为Orders是数据模型（单条数据）
		/// </summary>
		public Orders Orders { get; set; }

		/// <summary>
		/// 多条数据
		/// </summary>
		public IEnumerable<Orders> Orderses { get; set; }

		/// <summary>
		/// 单条数据
		/// </summary>
		public OrdersInfo OrdersInfo { get; set; }

		/// <summary>
		/// 多条数据
		/// </summary>
		public IEnumerable<OrdersInfo> OrdersInfos { get; set; }

		/// <summary>
		/// 单条数据
		/// </summary>
		public Deliver Deliver { get; set; }

		/// <summary>
		/// 多条数据
		/// </summary>
		public IEnumerable<Deliver> Delivers { get; set; }
		#endregion

		#region 流利接口
		/// <summary>
		/// 设置 pageIndex 属性
		/// </summary>
		/// <param name="pageIndex">pageIndex 属于视图传递回来的参数</param>
		/// <returns>OrdersViewData</returns>
		public OrdersViewData WithPageIndex(int pageIndex)
		{
			// Each With method changes this instance and returns it, so one object can be set up
			// in a single chain.
			PageIndex = pageIndex;
			return this;
		}

		/// <summary>
		/// 设置 count 属性
		/// </summary>
		/// <param name="count">通过数据查询的总条数</param>
		/// <returns>OrdersViewData</returns>
		public OrdersViewData WithCount(int count)
		{
			Count = count;
			return this;
		}

		/// <summary>
		/// 设置 total 属性
		/// </summary>
		/// <param name="pageSize">pageSize 默认值</param>
		/// <returns>OrdersViewData</returns>
		public OrdersViewData WithTotal(int pageSize)
		{
			// Ceiling division, never below one page. Count 25 with pageSize 10 gives 3, and Count
			// 0 gives 1. WithCount must be called first, because Count is read here. A pageSize of
			// 0 throws DivideByZeroException.
			Total = System.Math.Max((Count + pageSize - 1) / pageSize, 1);
			return this;
		}

		/// <summary>
		/// 设置 KeyWord 属性
		/// </summary>
		/// <param name="keyWord">从视图传递过来的查询字符 此处 keyWord 需要 encode 操作</param>
		/// <returns>OrdersViewData</returns>
		public OrdersViewData WithKeyWord(string keyWord)
		{
			// The keyword is stored exactly as given; no encoding happens here.
			KeyWord = keyWord;
			return this;
		}

		/// <summary>
		/// 设置 Orders 单条数据属性
		/// </summary>
		/// <param name="orders">Orders 对象</param>
		/// <returns>OrdersViewData</returns>
		public OrdersViewData WithOrders(Orders orders)
		{
			this.Orders = orders;
			return this;
		}

		/// <summary>
		/// 设置 Orderses 多条 Orders 数据属性
		/// </summary>
		/// <param name="orderses">Orderses 对象</param>
		/// <returns>OrdersViewData</returns>
		public OrdersViewData WithOrderses(IEnumerable<Orders> orderses)
		{
			// The sequence is stored as given and is not copied, so a lazy query runs only when it
			// is enumerated.
			Orderses = orderses;
			return this;
		}

		/// <summary>
		/// 设置 OrdersInfo 单条数据属性
		/// </summary>
		/// <param name="ordersInfo">OrdersInfo 对象</param>
		/// <returns>OrdersViewData</returns>
		public OrdersViewData WithOrdersInfo(OrdersInfo ordersInfo)
		{
			this.OrdersInfo = ordersInfo;
			return this;
		}

		/// <summary>
		/// 设置 OrdersInfos 多条 OrdersInfo 数据属性
		/// </summary>
		/// <param name="ordersInfos">OrdersInfos 对象</param>
		/// <returns>OrdersViewData</returns>
		public OrdersViewData WithOrdersInfos(IEnumerable<OrdersInfo> ordersInfos)
		{
			// Same as Orderses: the reference is stored, and a deferred query is not run here.
			OrdersInfos = ordersInfos;
			return this;
		}

		/// <summary>
		/// 设置 Deliver 单条数据属性
		/// </summary>
		/// <param name="deliver">Deliver对象</param>
		/// <returns>OrdersViewData</returns>
		public OrdersViewData WithDeliver(Deliver deliver)
		{
			this.Deliver = deliver;
			return this;
		}

		/// <summary>
		/// 设置 Delivers 多条数据属性
		/// </summary>
		/// <param name="delivers">Delivers 对象</param>
		/// <returns>OrdersViewData</returns>
		public OrdersViewData WithDelivers(IEnumerable<Deliver> delivers)
		{
			// Same as Orderses: the reference is stored, and a deferred query is not run here.
			Delivers = delivers;
			return this;
		}

		#endregion
	}

	/// <summary>
	/// 订单的ViewData类
	/// </summary>
	public static class OrdersView
	{
		/// <summary>
		/// 订单 ViewData Data 对象获取
		/// </summary>
		public static OrdersViewData Data { get { return new OrdersViewData(); } }
	}
}
