/*
 * Drives the signed-in member area end to end. Each test makes its own member, and where needed
 * products, cards or orders, through repositories from the application's container. It then calls
 * actions on controllers that Controller builds in a fake request for that member, each with a
 * fresh session. Results are checked by casting the ActionResult to the expected ViewResult or
 * RedirectToRouteResult and reading its model or route values, and Message pulls the text out of a
 * PageMessage redirect. Every Controller call replaces HttpContext.Current, so the most recently
 * built controller's request is the one that static request code sees.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using MvcShop.Extensions.Encryption;
using MvcShop.Models;
using MvcShop.Models.Repositories;
using MvcShop.Models.Services;
using MvcShop.Models.ViewDataModels;
using MvcShop.MVC.Areas.Users.Controllers;

namespace MvcShop.MVC.Tests.Controllers
{
    /// <summary>
    /// The member area's jobs through its controllers as the site's container builds them.
    /// </summary>
    [TestClass]
    public class MemberAreaTest
    {
        /// <summary>
        /// A controller from the site's container in a request of the given signed-in user (null: a
        /// visitor), with a session of its own; the request is also HttpContext.Current.
        /// </summary>
        internal static T Controller<T>(string user) where T : Controller
        {
            // The fake request supplies the HttpContext that both the controller and
            // HttpContext.Current use.
            var context = new SiteRequest("", "").Context;
            // The session has id "s", a 20-minute timeout, cookie mode, in-process storage and is
            // writable; it is new on every call, so a cart or other session state never carries
            // over from one built controller to the next.
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            // A null user leaves User unset, so the controller sees a visitor; otherwise the
            // identity carries that name and no roles.
            if (user != null) context.User = new GenericPrincipal(new GenericIdentity(user), new string[0]);
            // This is set before Resolve so that anything built during resolution and reading
            // HttpContext.Current gets this request.
            HttpContext.Current = context;
            var controller = MvcApplication.Container.Resolve<T>();
            // Without a ControllerContext wrapping the request, Session, User and Response would
            // not be available when actions are called directly.
            controller.ControllerContext = new ControllerContext(new HttpContextWrapper(context), new RouteData(), controller);
            // Resolution does not set Url, yet actions that build links or redirect URLs need a
            // helper on the same request context.
            controller.Url = new UrlHelper(controller.ControllerContext.RequestContext);
            return controller;
        }

        /// <summary>A new shop user (password "secret12") with a name no other test uses.</summary>
        internal static string NewMember()
        {
            // The name is "t" plus the first 12 hex digits of a GUID, 13 characters in all, so
            // repeated runs against the same database are unlikely to collide.
            var name = "t" + Guid.NewGuid().ToString("N").Substring(0, 12);
            var users = Repository<IUserRepository<User>>();
            // The password is stored hashed the way the sign-on service hashes it, so
            // ChangePassword and ValidateUser can check "secret12" against it.
            users.Add(new User { UserName = name, Email = name + "@example.com", LastLoginTime = DateTime.Now, LastLogoutTime = DateTime.Now,
                Password = new FormsAuthenticationService().HashPasswordForStoringInConfigFile("secret12") });
            // Saving at once matters because controllers resolve their own repositories and must
            // find the row.
            users.SaveChanges();
            return name;
        }

        /// <summary>
        /// Returns any repository or service from the same container the controllers are built
        /// from.
        /// </summary>
        internal static TRepository Repository<TRepository>()
        {
            return MvcApplication.Container.Resolve<TRepository>();
        }

        private static int NewProduct()
        {
            var products = Repository<IProductRepository<Product>>();
            // The product uses category 1 as it stands and a sell price of 9.
            var product = new Product { CategoryId = 1, ProductName = "t测试商品", KeyWord = "t", SeoDescription = "t", Description = "t", SellPrice = 9, Position = 1 };
            products.Add(product);
            products.SaveChanges();
            // ProductId is read only after SaveChanges, once the store has assigned it.
            return product.ProductId;
        }

        private static string Message(ActionResult result)
        {
            // The cast throws, failing the test, if the action did not redirect; the message is
            // the route value handed to PageMessage.
            var values = ((RedirectToRouteResult)result).RouteValues;
            Assert.AreEqual("PageMessage", values["action"]);
            return (string)values["message"];
        }

        [TestMethod]
        public void HomeShowsTheFavouritesThatAreAddedFromAProductAndDeleted()
        {
            var user = NewMember();
            var productId = NewProduct();
            var home = Controller<UsersHomeController>(user);

            // The first add redirects to MyFavorites, while a second add of the same product must
            // redirect to a message, so a duplicate is refused.
            Assert.AreEqual("MyFavorites", ((RedirectToRouteResult)home.AddFavorites(productId)).RouteValues["action"]);
            Assert.AreEqual("您的收藏夹中已有这条记录。", Message(home.AddFavorites(productId)));
            // A new member shows a zero balance with two decimals, the single favourite and no
            // orders.
            var data = (FrontUserManageViewData)((ViewResult)home.Index()).ViewData.Model;
            Assert.AreEqual("0.00", data.UserAmount);
            Assert.AreEqual(productId, data.FProductList.Single().ProductId);
            Assert.AreEqual(0, data.OrdersCenters.Count());

            home.DeleteFavorites(productId);
            // After the delete, page 1 of MyFavorites is empty.
            Assert.AreEqual(0, ((FrontUserManageViewData)((ViewResult)home.MyFavorites(1)).ViewData.Model).FProductList.Count());
        }

        [TestMethod]
        public void ProfileIsSavedAndThePasswordChanged()
        {
            var user = NewMember();
            var account = Controller<UsersAccountController>(user);
            // The GET overload supplies the profile model, which is changed and posted back with 0
            // as the second argument.
            var info = (UserInfo)((ViewResult)account.EditUserInfo()).ViewData.Model;
            info.Name = "测试"; info.Sex = "女"; info.Mobile = "13800000000"; info.Postalcode = 100080;
            account.EditUserInfo(info, 0);

            // A fresh controller proves the profile was stored rather than just kept on the first
            // controller, and a non-zero UserInfoId shows a row was created.
            var saved = (UserInfo)((ViewResult)Controller<UsersAccountController>(user).EditUserInfo()).ViewData.Model;
            Assert.AreEqual("测试", saved.Name);
            Assert.AreNotEqual(0, saved.UserInfoId);

            // The first controller is reused; the old password must match the "secret12" that
            // NewMember hashed.
            var result = account.ChangePassword(new ChangePasswordModel { OldPassword = "secret12", NewPassword = "secret34", ConfirmPassword = "secret34" });
            Assert.AreEqual("密码修改成功。", Message(result));
            int userId;
            // The membership service accepts the new password, so the stored hash was replaced.
            Assert.IsTrue(new AccountMembershipService().ValidateUser(user, "secret34", out userId));
        }

        [TestMethod]
        public void GiftCardTopsUpTheBalanceOnceAndAUsedCardIsRefused()
        {
            var user = NewMember();
            // A GUID card number keeps the card unique; it is worth 50.
            var card = new GiftCard { GiftCardNo = Guid.NewGuid().ToString(), GiftCardKey = "K1234567", GiftCardValue = 50, CreateTime = DateTime.Now };
            var cards = Repository<IGiftCardRepository<GiftCard>>();
            cards.Add(card);
            cards.SaveChanges();

            // Each use gets its own controller: the first redeems the card, and the second, with
            // the same number and key, is refused.
            Assert.AreEqual("充值成功。", Message(Controller<UsersGiftCardController>(user).MyGiftCard(card.GiftCardNo, card.GiftCardKey)));
            Assert.AreEqual("充值不成功，可能服务器出错了。", Message(Controller<UsersGiftCardController>(user).MyGiftCard(card.GiftCardNo, card.GiftCardKey)));
            var data = (FrontUserManageViewData)((ViewResult)Controller<UsersHomeController>(user).Index()).ViewData.Model;
            // A balance of 50.00 after two attempts shows the refused second use added nothing.
            Assert.AreEqual("50.00", data.UserAmount);
        }

        [TestMethod]
        public void WrongCardNumberIsRefusedWithItsMessage()
        {
            var giftCard = Controller<UsersGiftCardController>(NewMember());
            // An unknown card number returns the view with a model error on giftCardNo instead of
            // redirecting.
            Assert.IsInstanceOfType(giftCard.MyGiftCard("1234", "K1234567"), typeof(ViewResult));
            Assert.AreEqual("不是用效的卡号。", giftCard.ModelState["giftCardNo"].Errors.Single().ErrorMessage);
        }

        [TestMethod]
        public void AddressBookAddsEditsAndDeletesOwnAddresses()
        {
            var user = NewMember();
            var orders = Controller<UsersOrdersController>(user);
            orders.AddAddress(new AddressBook { CustomerName = "测试", Province = "北京", Address = "一号", Postalcode = 100080, Phone = "13800000000" });
            // The member's only address is read back from ListAddress to learn its id.
            var address = ((IEnumerable<AddressBook>)((ViewResult)orders.ListAddress()).ViewData.Model).Single();

            address.Address = "二号";
            orders.EditAddress(address);
            // Find is given both the id and the owner's name.
            Assert.AreEqual("二号", Repository<IAddressBookRepository<AddressBook>>().Find(address.AddressBookId, user).Address);
            // Another member deleting the same id gets the not-found message, and the address
            // remains.
            Assert.AreEqual("没有这条记录。", Message(Controller<UsersOrdersController>(NewMember()).DeleteAddress(address.AddressBookId)));

            orders.DeleteAddress(address.AddressBookId);
            // Once the owner deletes it, Find returns null.
            Assert.IsNull(Repository<IAddressBookRepository<AddressBook>>().Find(address.AddressBookId, user));
        }

        /// <summary>
        /// Creates one valid, unpaid order per value, each with a GUID bill number, then one
        /// balance row, and returns the bill numbers in the same order as the values.
        /// </summary>
        private static string[] NewOrders(string user, decimal balance, params decimal[] values)
        {
            var orders = Repository<IOrderRepository<Orders>>();
            var billNos = values.Select(v =>
            {
                var order = new Orders { BillNo = Guid.NewGuid().ToString(), UserName = user, CustomerName = "测试", Address = "一号", Postalcode = 100080,
                    Phone = "13800000000", Email = "t@example.com", Ordered = DateTime.Now, TotalValue = v, IsInvalid = false, IsPayment = false };
                orders.Add(order);
                // The save runs inside Select and only happens because ToArray forces the
                // sequence.
                orders.SaveChanges();
                return order.BillNo;
            }).ToArray();
            var amounts = Repository<IUserAmountRepository<UserAmount>>();
            // The balance is stored as the SymmetricMethod encryption of its text, so 100 is
            // stored as the encryption of "100".
            amounts.Add(new UserAmount { UserName = user, Amount = new SymmetricMethod().Encrypto(balance.ToString()) });
            amounts.SaveChanges();
            return billNos;
        }

        [TestMethod]
        public void OrdersArePagedCancelledAndPaidFromTheBalance()
        {
            var user = NewMember();
            // Creates eleven orders worth 1 to 11 and a balance of 100.
            var billNos = NewOrders(user, 100, Enumerable.Range(1, 11).Select(i => (decimal)i).ToArray());
            var orders = Controller<UsersOrdersController>(user);

            var page2 = (FrontUserManageViewData)((ViewResult)orders.MyOrders(2)).ViewData.Model;
            // With 11 orders, Total 2 and a page 2 holding only billNos[0] mean ten orders a page,
            // newest first.
            Assert.AreEqual(2, page2.Total);
            Assert.AreEqual(billNos[0], page2.OrdersCenters.Single().BillNo);

            // billNos[1], worth 2, is cancelled, and billNos[9], worth 10, is paid from the
            // balance.
            Assert.AreEqual("MyOrders", ((RedirectToRouteResult)orders.OrdersInvalid(billNos[1])).RouteValues["action"]);
            Assert.AreEqual("支付成功。", Message(orders.OrdersPay(billNos[9])));
            var account = ((FrontUserManageViewData)((ViewResult)orders.MyAccount(1)).ViewData.Model).Orderses.ToDictionary(o => o.BillNo);
            Assert.IsTrue(account[billNos[1]].IsInvalid.Value);
            Assert.IsTrue(account[billNos[9]].IsPayment.Value);

            var overage = (Overage)((ViewResult)orders.AccountAmount()).ViewData.Model;
            // The balance is 100 − 10 = 90; unpaid orders total 66 − 10 paid − 2 cancelled = 54;
            // what remains is 90 − 54 = 36.
            Assert.AreEqual("90.00", overage.AccountTotal);
            Assert.AreEqual("54.00", overage.OrdersTotal, "the unpaid orders, without the cancelled one");
            Assert.AreEqual("36.00", overage.Overages);
        }

        [TestMethod]
        public void AnOrderIsPaidOnlyOnceByAPostAndTheWholeBalancePaysOne()
        {
            var user = NewMember();
            var billNos = NewOrders(user, 60, 30, 30);
            var orders = Controller<UsersOrdersController>(user);
            // The invoker finds no action for this request, so it returns false and nothing is
            // paid.
            Assert.IsFalse(orders.ActionInvoker.InvokeAction(orders.ControllerContext, "OrdersPay"), "a GET does not pay");

            // A balance of 60 pays the first order of 30, and paying it again is refused; the
            // second order of 30 then empties the balance exactly, which is still allowed.
            Assert.AreEqual("支付成功。", Message(orders.OrdersPay(billNos[0])));
            Assert.AreEqual("支付不成功。可以是账户余额不足或是订单出错！", Message(orders.OrdersPay(billNos[0])));
            Assert.AreEqual("支付成功。", Message(orders.OrdersPay(billNos[1])));
            Assert.AreEqual("0.00", ((Overage)((ViewResult)orders.AccountAmount()).ViewData.Model).AccountTotal);
        }

        [TestMethod]
        public void ReviewsAndQuestionsAreAddedListedAndReviewsDeleted()
        {
            var user = NewMember();
            var productId = NewProduct();
            var remarks = Controller<UsersRemarkController>(user);
            // The question model comes from AddConsultative's GET and is posted through AddRemark,
            // which answers with content rather than a view.
            var question = (Remark)((ViewResult)remarks.AddConsultative(productId)).ViewData.Model;
            question.Body = "有货吗？";
            Assert.IsInstanceOfType(remarks.AddRemark(question), typeof(ContentResult));
            var review = (Remark)((ViewResult)remarks.AddRemark(productId)).ViewData.Model;
            review.Body = "很好。";
            remarks.AddRemark(review);

            // Single fails unless MyRemark lists only the review and MyConsulting only the
            // question.
            var mine = ((FrontUserManageViewData)((ViewResult)remarks.MyRemark(1)).ViewData.Model).ProductsToRemarkModels.Single();
            Assert.AreEqual("很好。", mine.Body);
            var asked = ((FrontUserManageViewData)((ViewResult)remarks.MyConsulting(1)).ViewData.Model).ProductsToRemarkModels.Single();
            Assert.AreEqual("有货吗？", asked.Body);

            // Deleting the question through DeleteRemark is refused, while the review deletes;
            // both texts come from Text.UsersHome.
            Assert.AreEqual(Text.UsersHome.RemarkDelFailureText, Message(remarks.DeleteRemark(asked.RemarkId)));
            Assert.AreEqual(Text.UsersHome.RemarkDelSuccessText, Message(remarks.DeleteRemark(mine.RemarkId)));
        }
    }
}
