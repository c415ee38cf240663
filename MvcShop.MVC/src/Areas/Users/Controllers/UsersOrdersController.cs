/*
 * Signed-in user pages for the address book, orders and account balance. Every lookup and change
 * is scoped to User.Identity.Name, so another user's address or order is treated as missing and
 * leads to the "no record" message page. Listing actions set page index, item count and page size
 * on the FrontUserManageViewData object held since construction, then render it. Cancelling and
 * paying orders are POSTs guarded by AntiForgeryFilter.
 */
namespace MvcShop.MVC.Areas.Users.Controllers {
	using System;
	using System.ComponentModel;
	using System.Linq;
	using System.Web.Mvc;

	using xVal.ServerSide;

	using MvcShop.MVC.Controllers;
	using MvcShop.MVC.Filters;
	using MvcShop.Models;
	using Extensions;
	using MvcShop.Models.Repositories;
	using MvcShop.Models.Services;
	using Extensions.Encryption;
	using MvcShop.Models.ViewDataModels;

	public class UsersOrdersController : BaseController {
		/// <summary>
		/// Items per page for both order listings.
		/// </summary>
		private const int pageSize = 10;
		
		private IOrderRepository<Orders> _orderRepository;
		private IOrdersInfoRepository<OrdersInfo> _oIRepository;
		private IOrdersService _ordService;
		private IAddressBookRepository<AddressBook> _aBRepository;
		private readonly IUserAmountRepository<UserAmount> _uARepository;
		private IAmountService _amountService;

		private FrontUserManageViewData _uMData;
		/// <summary>
		/// Set from User.Identity.Name at the start of MyOrders and AccountAmount before it is
		/// read.
		/// </summary>
		private string _userName;

		public UsersOrdersController(IOrderRepository<Orders> orderRepository,
				IOrdersInfoRepository<OrdersInfo> oIRepository,
				IOrdersService ordService,
				IAddressBookRepository<AddressBook> aBRepository,
				IUserAmountRepository<UserAmount> uARepository,
				IAmountService amountService) {
			_orderRepository = orderRepository;
			_oIRepository = oIRepository;
			_ordService = ordService;
			_aBRepository = aBRepository;
			_uARepository = uARepository;
			_amountService = amountService;
			// FUMData exposes this object; the listing actions configure it and pass it to their
			// views.
			_uMData = UserManageView.Data;
		}

		[Authorize]
		public ActionResult Index() {
			return View();
		}

		#region 地址管理
		[Authorize]
		public ActionResult ListAddress() {
			WithTitle("收货地址列表");
			var addresses = _aBRepository.Find(new EqualCriteria("UserName", User.Identity.Name));
			return View(addresses);
		}

		[Authorize]
		public ActionResult AddAddress() {
			WithTitle("添加地址");
			return View("EditAddress");
		}

		[Authorize, HttpPost]
		public ActionResult AddAddress([Bind(Exclude = "AddressBookId")] AddressBook addressBook) {
			// The province check runs first and returns the form before the owner is set or the
			// other rules run.
			if (!ValidateProvince(addressBook.Province)) return View("EditAddress", addressBook);

			// The owner comes from the signed-in user, not from form data.
			addressBook.UserName = User.Identity.Name;
			var errors = addressBook.GetErrors();
			if (errors.Any()) {
				// Rule violations are copied into ModelState under the "addressBook" prefix so the
				// form shows them next to each field.
				new RulesException(errors).AddModelStateErrors(ModelState, "addressBook");
				return View("EditAddress", addressBook);
			}
			_aBRepository.Add(addressBook);
			_aBRepository.SaveChanges();
			return this.RedirectToAction<UsersOrdersController>(c => c.ListAddress());
		}

		[Authorize]
		public ActionResult EditAddress(int id) {
			WithTitle("修改地址");
			var ab = _aBRepository.Find(id, User.Identity.Name);
			if (ab != null) return View(ab);
			return this.RedirectToAction<UsersHomeController>(c => c.PageMessage("没有这条记录。"));
		}

		[Authorize, HttpPost]
		public ActionResult EditAddress(AddressBook addressBook) {
			// The id must belong to the current user before anything is updated.
			if (_aBRepository.Find(addressBook.AddressBookId, User.Identity.Name) == null)
				return this.RedirectToAction<UsersHomeController>(c => c.PageMessage("没有这条记录。"));
			// Overwriting UserName keeps the record with its owner even if the form posts another
			// name.
			addressBook.UserName = User.Identity.Name;
			var errors = addressBook.GetErrors();
			if (errors.Any()) {
				new RulesException(errors).AddModelStateErrors(ModelState, "addressBook");
				return View(addressBook);
			}
			_aBRepository.Update(addressBook.AddressBookId, addressBook);
			_aBRepository.SaveChanges();
			return this.RedirectToAction<UsersOrdersController>(c => c.ListAddress());
		}

		[Authorize]
		public ActionResult DeleteAddress(int id) {
			// Finding by both id and user name means a user can delete only their own address.
			var result = _aBRepository.Find(id, User.Identity.Name);
			if (result != null) {
				_aBRepository.Del(result);
				_aBRepository.SaveChanges();
				return this.RedirectToAction<UsersOrdersController>(c => c.ListAddress());
			}
			return this.RedirectToAction<UsersHomeController>(c => c.PageMessage("没有这条记录。"));
		}
		#endregion

		#region 订单管理
		[Authorize]
		public ActionResult MyOrders([DefaultValue(1)] int page) {
			_userName = User.Identity.Name;
			WithTitle(_userName + "的订单");

			var criteria = new EqualCriteria("UserName", _userName);
			// Number of orders for this user; with 25 orders and a page size of 10, the view gets
			// a count of 25 and a size of 10 for its pager.
			var total = _orderRepository.Count(criteria);

			FUMData.WithPageIndex(page);
			FUMData.WithCount(total);
			// WithTotal receives the page size, not the order count.
			FUMData.WithTotal(pageSize);

			var ordersCenter = _ordService.GetUserOrders(_userName, page, pageSize);
			FUMData.WithOrdersCenters(ordersCenter);

			return View(FUMData);

		}

		//订单无效
		[Authorize, AntiForgeryFilter, HttpPost]
		public ActionResult OrdersInvalid(string billNo) {
			if (string.IsNullOrEmpty(billNo)) throw new ArgumentNullException("空订单号~!");
			ICriteria criteria = new EqualCriteria("UserName", User.Identity.Name);
			// The criteria are joined, so a bill number that belongs to another user matches
			// nothing.
			criteria = criteria.And(new EqualCriteria("BillNo", billNo));
			var order = _orderRepository.Find(criteria).FirstOrDefault();
			if (order != null) {
				// The order is flagged invalid rather than deleted, then the user returns to the
				// first page of orders.
				order.IsInvalid = true;
				_orderRepository.Update(order.OrdersId, order);
				_orderRepository.SaveChanges();
				return this.RedirectToAction<UsersOrdersController>(c => c.MyOrders(1));
			}
			return this.RedirectToAction<UsersHomeController>(c => c.PageMessage("没有这条记录。"));
		}

		//订单支付
		[Authorize, AntiForgeryFilter, HttpPost]
		public ActionResult OrdersPay(string billNo) {
			if (string.IsNullOrEmpty(billNo)) throw new ArgumentNullException("空订单号~!");
			// Any false result from the service leads to the same failure message.
			var result = _amountService.OrdersPay(billNo, User.Identity.Name);
			if (!result) return this.RedirectToAction<UsersHomeController>(c => c.PageMessage("支付不成功。可以是账户余额不足或是订单出错！"));
			return this.RedirectToAction<UsersHomeController>(c => c.PageMessage("支付成功。"));
		}
		#endregion

		#region 我的账户
		[Authorize]
		public ActionResult MyAccount([DefaultValue(1)] int page) {
			WithTitle("我的账户");

			var criteria = new EqualCriteria("UserName", User.Identity.Name);
			var order = new Order(OrderType.Desc, "OrdersId");
			var total = _orderRepository.Count(criteria);

			FUMData.WithPageIndex(page);
			FUMData.WithCount(total);
			FUMData.WithTotal(pageSize);

			var ordersList = _orderRepository.Find(criteria, page, pageSize, order);
			FUMData.WithOrderses(ordersList);

			return View(FUMData);

		}

		//账户总额
		[Authorize]
		public ActionResult AccountAmount() {
			_userName = User.Identity.Name;
			// Stays 0 when the user has no amount record.
			Decimal accountTotal = new Decimal(0);
			var over = new Overage();
			var ordTotal = _orderRepository.GetOrdersTotal(_userName);
			var ua = _uARepository.Find(new EqualCriteria("UserName", _userName)).FirstOrDefault();
			if (ua != null) {
				SymmetricMethod ds = new SymmetricMethod();
				// The stored amount is encrypted text; it is decrypted and then parsed as a
				// decimal.
				accountTotal = Convert.ToDecimal(ds.Decrypto(ua.Amount));
			}
			over.AccountTotal = accountTotal.ToString("0.00");
			over.OrdersTotal = ordTotal.ToString("0.00");
			// The balance is the account amount minus the orders total, with two decimals; 100 and
			// 30.5 give "69.50", and the result can be negative.
			over.Overages = (accountTotal - ordTotal).ToString("0.00");
			return View(over);
		}
		#endregion

		public FrontUserManageViewData FUMData {
			get { return _uMData; }
		}

		/// <summary>
		/// Only the exact value "==" is rejected, while null or empty passes. The result also
		/// reflects earlier ModelState errors, such as binding failures.
		/// </summary>
		public bool ValidateProvince(string Province) {
			if (!string.IsNullOrEmpty(Province)) {
				if (Province == "==") {
					ModelState.AddModelError("Province", "必须提供该地址所在的省、市及行政区信息。");
				}
			}
			return ModelState.IsValid;
		}

	}

}
