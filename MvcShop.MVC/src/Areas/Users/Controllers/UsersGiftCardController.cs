/*
 * Lets a signed-in user recharge their account with a gift card, and serves hot search keywords as
 * links. The form carries an anti-forgery key and value taken from ViewData. The POST validates
 * the card number and password into ModelState, then passes them with the user name to the amount
 * service and redirects to a message page.
 */
namespace MvcShop.MVC.Areas.Users.Controllers {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Web.Mvc;

	using MvcShop.Models;
	using MvcShop.Models.Repositories;
	using MvcShop.Models.Services;
	using Core.Architecture.Cache;
	using Extensions;
	using Extensions.Encryption;
	using MvcShop.MVC.Controllers;
	using MvcShop.MVC.Filters;

	public class UsersGiftCardController : BaseController {
		private readonly IUserAmountRepository<UserAmount> _uARepository;
		private IAmountService _amountService;

		private readonly IKeyWordService _kWService;
		private IMsCache _msCache;

		private string _tokenKey;

		public UsersGiftCardController() {
		}
		public UsersGiftCardController(IGiftCardRepository<GiftCard> gCRepository,
			IUserAmountRepository<UserAmount> uARepository,
			IAmountService amountService,
			IKeyWordService kWService,
			IMsCache msCache) {
			_uARepository = uARepository;
			_amountService = amountService;
			_kWService = kWService;
			_msCache = msCache;
			_tokenKey = AntiForgeryToken.TicksName;
		}

		[Authorize]
		public ActionResult MyGiftCard() {
			WithTitle("礼品卡充值");
			SetToken();
			return View();
		}

		[Authorize, AntiForgeryFilter, HttpPost]
		public ActionResult MyGiftCard(string giftCardNo, string giftCardKey) {
			// On invalid input the form is shown again with a new token and the typed values
			// echoed back.
			if (!ValidatCiftCard(giftCardNo, giftCardKey)) {
				SetToken();
				ViewData["giftCardNo"] = giftCardNo;
				ViewData["giftCardKey"] = giftCardKey;
				return View();
			}
			var result = _amountService.UserRecharge(giftCardNo, giftCardKey, User.Identity.Name);
			if (!result) return RedirectToAction("PageMessage", "UsersHome", new { message = "充值不成功，可能服务器出错了。" });
			return RedirectToAction("PageMessage", "UsersHome", new { message = "充值成功。" });
		}

		public ActionResult GetDefaultKeyWrod() {
			string str = "";
			IEnumerable<string> kw;
			// On a cache miss the list is loaded from the keyword service and kept for one day; if
			// loading throws, the message goes to ModelState and the response is empty.
			if (!_msCache.TryGet<IEnumerable<string>>("KeyWords", out kw)) {
				try {
					kw = _kWService.GetDefaultHotKeyWord();
					var dt = DateTime.Now.AddDays(1);
					_msCache.Set<IEnumerable<string>>("KeyWords", kw, dt);
					str = Handle(kw);
				} catch (Exception exc) {
					ModelState.AddModelError("Error", exc.Message);
				}
			} else {
				str = Handle(kw);
			}
			return Content(str);
		}

		private string Handle(IEnumerable<string> keyword) {
			StringBuilder strb = new StringBuilder(" ");
			int i = 0;
			// Index of the last keyword, so only that one gets no trailing separator; for
			// ["a","b"] the result is " <a …>a</a> | <a …>b</a>".
			int count = keyword.Count() - 1;
			foreach (var kc in keyword) {
				strb.AppendFormat("<a href=\"{0}\">", Url.RouteUrl("Default", new { Controller = "Search", Action = "Q", keywords = kc }));
				strb.Append(kc);
				if (i == count) {
					strb.Append("</a>");
				} else {
					strb.Append("</a> | ");
				}
				i++;
			}
			return strb.ToString();
		}

		#region private
		private void SetToken() {
			ViewData["key"] = _tokenKey;
			ViewData["value"] = new AntiForgeryToken().Value;
		}
		#endregion

		#region 验证
		public bool ValidatCiftCard(string giftCardNo, string giftCardKey) {
			// Both fields are validated whenever either is non-empty; if both are null or empty,
			// only the card-number error is added.
			if (!string.IsNullOrEmpty(giftCardNo) || !string.IsNullOrEmpty(giftCardKey)) {
				// Five alphanumeric groups of 8, 4, 4, 4 and 12 characters joined by hyphens.
				var P = "^[A-Za-z0-9]{8}-[A-Za-z0-9]{4}-[A-Za-z0-9]{4}-[A-Za-z0-9]{4}-[A-Za-z0-9]{12}$";
				if (giftCardNo == null || !Regex.IsMatch(giftCardNo, P)) ModelState.AddModelError("giftCardNo", "不是用效的卡号。");
				if (giftCardKey == null || giftCardKey.Length != 8) ModelState.AddModelError("giftCardKey", "不是用效的密码。");
			} else ModelState.AddModelError("giftCardNo", "不是用效的卡号。");
			// Returns false if ModelState holds any error, including ones added before this call.
			return ModelState.IsValid;
		}
		#endregion
	}
}
