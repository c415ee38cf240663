/*
 * Named URL builders for the site's routes, used from views. Each method fills a named route with
 * controller, action and id values. The category helpers return HTML instead, passing the tree to
 * CategoryWriter and building the arrow links through the typed ActionUrl helper.
 */
namespace MvcShop.MVC.HtmlHelpers {
	using System;
	using System.Collections.Generic;
	using System.Web;
	using System.Web.Mvc;
	using System.Web.Mvc.Html;

	using MvcShop.Core;
	using MvcShop.Models;
	using MvcShop.Extensions;
	using MvcShop.Extensions.Html;
	using MvcShop.MVC.Areas.Admin.Controllers;

	using System.Web.Routing;

	public static class UrlHelperExtensions {

		#region 广告
		public static string ToAds(this UrlHelper urlHelper, string mark, int? nums) {
			// With a count, the "ads" route and the ListAd action receive id and num; without one,
			// SingleAd is reached through the Default route.
			if (nums.HasValue) return urlHelper.RouteUrl("ads", new { Controller = "Ads", Action = "ListAd", id = mark, num = nums });
			return urlHelper.RouteUrl("Default", new { Controller = "Ads", Action = "SingleAd", id = mark });
		}
		#endregion

		#region 搜索
		public static string BeginSearchForm(this UrlHelper helper, string actionName, string formId) {
			// The form uses GET, so the search fields arrive at the named Search action as
			// query-string values.
			return "<form action='{0}' id='{1}' method='get'>".With(helper.RouteUrl("Default", new { Controller = "Search", Action = actionName }), formId);
		}

		public static string EndSearchForm(this UrlHelper helper) {
			// Closes the form opened by BeginSearchForm.
			return "</form>";
		}
		#endregion

		#region 分类
		public static string WriteCategories(this UrlHelper urlHelper, IEnumerable<Category> rootCategory, CategoryDisplay display) {
			var writer = new CategoryWriter(rootCategory, urlHelper, display);
			// Returns HTML, not a URL.
			return writer.Write();
		}

		public static string ToCategoriesUpArrowLink(this UrlHelper urlHelper, int id) {
			// The arrow targets MoveUp through ActionUrl, so a RouteNameAttribute on that action
			// chooses the route. The image is the link's content.
			return "<a href=\"{0}\" class=\"arrowlink\">{1}</a>".With(
				urlHelper.Of<CategoriseManageController>().Action(c => c.MoveUp, id),
				urlHelper.Image("Move Up", "~/Content/Images/Up.png"));
		}

		public static string ToCategoriesDownArrowLink(this UrlHelper urlHelper, int id) {
			// Built the same way as the up arrow, but for MoveDown.
			return "<a href=\"{0}\" class=\"arrowlink\">{1}</a>".With(
				urlHelper.Of<CategoriseManageController>().Action(c => c.MoveDown, id),
				urlHelper.Image("Move Down", "~/Content/Images/Down.png"));
		}
		#endregion

		#region 管理员
		//后台管理首页
		public static string ToUsersHome(this UrlHelper urlHelper) {
			// Uses the "Users_default" route, which the remark and favourites helpers below also
			// use.
			return urlHelper.RouteUrl("Users_default", new { Controller = "UsersHome", Action = "Index" });
		}

		//登陆
		public static string ToLogOn(this UrlHelper urlHelper) {
			// Log on and log off share the "Account" route and the LoinAccount controller.
			return urlHelper.RouteUrl("Account", new { Controller = "LoinAccount", Action = "LogOn" });
		}

		//退出
		public static string ToLogOff(this UrlHelper urlHelper) {
			return urlHelper.RouteUrl("Account", new { Controller = "LoinAccount", Action = "LogOff" });
		}
		#endregion

		#region 首页
		public static string ToHome(this UrlHelper urlHelper) {
			return urlHelper.RouteUrl("Default", new { Controller = "Home", Action = "Index" });
		}

		public static string ToHome(this UrlHelper urlHelper, string actionName) {
			// Reaches any action of Home through the Default route.
			return urlHelper.RouteUrl("Default", new { Controller = "Home", Action = actionName });
		}
		#endregion

		#region 商品
		public static string ToListProduct(this UrlHelper urlHelper, int GategoryId) {
			// The route value is named GategoryId, as it stands, and has to fit the "ProductList"
			// route.
			return urlHelper.RouteUrl("ProductList", new { GategoryId = GategoryId });
		}

		public static string ToProduct(this UrlHelper urlHelper, int GategoryId, int ProductId) {
			// The "Products" route receives the values gategoryId and productId.
			return urlHelper.RouteUrl("Products", new { gategoryId = GategoryId, productId = ProductId });
		}

		public static string ToUserRemark(this UrlHelper urlHelper, int productId) {
			return urlHelper.RouteUrl("Default",
				new { Controller = "Product", Action = "UserRemark", id = productId });
		}

		public static string ToAddRemark(this UrlHelper urlHelper, int productId) {
			// AddRemark and AddConsultative both go to UsersRemark, with the product as id.
			return urlHelper.RouteUrl("Users_default",
				new { Controller = "UsersRemark", Action = "AddRemark", id = productId });
		}

		public static string ToAddConsultative(this UrlHelper urlHelper, int productId) {
			return urlHelper.RouteUrl("Users_default",
				new { Controller = "UsersRemark", Action = "AddConsultative", id = productId });
		}

		public static string ToShoppingCart(this UrlHelper urlHelper, int productId, int? qua) {
			// A null qua supplies no quantity value.
			return urlHelper.RouteUrl("Default",
				new { Controller = "Product", Action = "UpdateSC", id = productId, quantity = qua });
		}

		public static string ToShoppingCart(this UrlHelper urlHelper) {
			return urlHelper.RouteUrl("Default", new { Controller = "Product", Action = "ShoppingCart" });
		}

		public static string ToDelShoppingCart(this UrlHelper urlHelper, int productId) {
			// Removes one product; DelAllCart below empties the whole cart.
			return urlHelper.RouteUrl("Default", new { Controller = "Product", Action = "DelProductToCart", id = productId });
		}

		public static string ToDelAllShoppingCart(this UrlHelper urlHelper) {
			return urlHelper.RouteUrl("Default", new { Controller = "Product", Action = "DelAllCart" });
		}
		#endregion

		#region 动态
		public static string ToNews(this UrlHelper urlHelper, int NewsId, DateTime Date) {
			// Year, month and day go in as plain numbers, so month 3 is written as 3, not 03.
			return urlHelper.RouteUrl("News",
				new { NewsId = NewsId, year = Date.Year, month = Date.Month, day = Date.Day });
		}
		#endregion

		#region 会员
		//收藏
		public static string ToFavorites(this UrlHelper urlHelper, int productId) {
			// Points at UsersHome's AddFavorites action, with the product as id.
			return urlHelper.RouteUrl("Users_default",
				new { Controller = "UsersHome", Action = "AddFavorites", id = productId });
		}
		#endregion

	}
}
