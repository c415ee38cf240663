namespace MvcShop.Models
{
	/// <summary>
	/// 购物车产品类，自定义，因为数据库中这个类没有Stock字段，这个字段是购物车所必须的，用于绑定到数据库后把存到购物车中的Quantity修改成数据库的Stock字段
	/// </summary>
	public class ShoppingProduct
	{
		/// <summary>
		/// Int ProductId
		/// </summary>
		public int ProductId { get; set; }

		/// <summary>
		/// Int CategoryId
		/// </summary>
		public int CategoryId { get; set; }

		/// <summary>
		/// string ProductName
		/// </summary>
		public string ProductName { get; set; }

		/// <summary>
		/// Int Quantity 即 Stock
		/// </summary>
		public int Quantity { get; set; }

		/// <summary>
		/// decimal SellPrice
		/// </summary>
		public decimal SellPrice { get; set; }

		/// <summary>
		/// decimal MinCount
		/// </summary>
		public decimal MinCount { get; set; }
	}

	/// <summary>
	/// 购物车类
	/// </summary>
	public class ShoppingCart
	{
		/// <summary>
		/// List<ShoppingProduct> Products
		/// </summary>
		public System.Collections.Generic.List<ShoppingProduct> Products { get; set; }
		/// <summary>
		/// This is a decimal here, while FShoppingCart keeps MaxCount and CartSum as strings, so
		/// values must be converted between the two cart types.
		/// </summary>
		public decimal MaxCount { get; set; }
	}
	/// <summary>
	/// 主页上方购物车类
	/// </summary>
	public class FShoppingCart
	{
		/// <summary>
		/// 购物车总价money
		/// </summary>
		public string CartSum { get; set; }
		/// <summary>
		/// 购物车满足的条件送抵用券
		/// </summary>
		public string MaxCount { get; set; }
	}
}
