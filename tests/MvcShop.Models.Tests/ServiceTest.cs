/*
 * Lays rows in through the repositories, then checks what the services build from them: joined
 * view models, paging over those joins, password changes, key-word counts and card recharges.
 * InRequest puts a bare HttpContext in place for the length of one action and clears it
 * afterwards. Each check keeps its own user names, category ids and bill numbers, so the services'
 * results stay confined to its own rows.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Hosting;
using System.Web.Security;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using MvcShop.Extensions.Encryption;
using MvcShop.Models.Repositories;
using MvcShop.Models.Services;

namespace MvcShop.Models.Tests
{
    /// <summary>
    /// The services' joins and transactions, on data laid in through the repositories.
    /// </summary>
    [TestClass]
    public class ServiceTest
    {
        // For code that reads the client address; make contexts outside (with a request, Mono reads web config).
        private static void InRequest(Action action)
        {
            // The worker request maps "/" to the test directory with an empty page and query and a
            // writer that discards output. The finally clears HttpContext.Current even when an
            // assertion inside throws, so later checks do not see a stale context.
            HttpContext.Current = new HttpContext(new SimpleWorkerRequest("/", AppDomain.CurrentDomain.BaseDirectory, "", "", TextWriter.Null));
            try { action(); }
            finally { HttpContext.Current = null; }
        }

        [TestMethod]
        public void LogOnWithAWrongPasswordIsRefused()
        {
            // The userId from ValidateUser is never checked.
            int userId;
            var register = new AccountMembershipService();
            // Register and log-on use separate service instances, so the refusal does not lean on
            // state left by CreateUser.
            var logOn = new AccountMembershipService();
            InRequest(() =>
            {
                Assert.AreEqual(MembershipCreateStatus.Success, register.CreateUser(new RegisterModel { UserName = "member", Email = "member@x", Password = "secret1" }));
                // The user was just created with secret1, so only the wrong password can cause
                // this refusal.
                Assert.IsFalse(logOn.ValidateUser("member", "wrong", out userId));
            });
        }

        [TestMethod]
        public void RolesAndRightsOfUsers()
        {
            var users = new UserRepository();
            // The user, the role, the user's role, two actions and one right are laid in this
            // order, and each is saved before the next step uses its generated id.
            var user = new User { UserName = "roled", Password = "old", Email = "roled@x", LastLoginTime = DateTime.Now, LastLogoutTime = DateTime.Now };
            users.Add(user);
            users.SaveChanges();
            var roles = new RoleRepository();
            var role = new Role { RolesName = "editor" };
            roles.Add(role);
            roles.SaveChanges();
            var userRoles = new UserRoleRepository();
            userRoles.Add(new UserRole { UserId = user.UserId, RoleId = role.RoleId });
            userRoles.SaveChanges();
            var actions = new ControllerActionRepository();
            var allowed = new ControllerAction { ControlerName = "Cars", Name = "Index" };
            var denied = new ControllerAction { ControlerName = "Cars", Name = "Edit" };
            actions.Add(allowed);
            actions.Add(denied);
            actions.SaveChanges();
            var rights = new ControllerActionRoleRepository();
            // Only Index gets a ControllerActionRole row for the role, and Edit has none.
            rights.Add(new ControllerActionRole { RoleId = role.RoleId, ControlerActionId = allowed.ControllerActionId, IsAllowed = true });
            rights.SaveChanges();

            var service = new UsersService();
            // GetUserToRole pairs each user with the name of their role.
            Assert.AreEqual("editor", service.GetUserToRole().Single(m => m.UserId == user.UserId).RolesName);
            Role found;
            // ValidateRole returns true and passes out the role when the user has one.
            Assert.IsTrue(service.ValidateRole(user.UserId, out found));
            Assert.AreEqual(role.RoleId, found.RoleId);
            // GetCAR lists the actions matching the criteria for one role and takes IsAllowed from
            // that role's rights, so an action with no right row is expected to show as not
            // allowed.
            var cars = service.GetCAR(new EqualCriteria("ControlerName", "Cars"), 1, 10, new Order("Name"), role.RoleId).ToList();
            Assert.IsTrue(cars.Single(c => c.Name == "Index").IsAllowed);
            Assert.IsFalse(cars.Single(c => c.Name == "Edit").IsAllowed);
            // By name descending the order is Index, Edit, so the second page of size one holds
            // Edit.
            Assert.AreEqual("Edit", service.GetCAR(new EqualCriteria("ControlerName", "Cars"), 2, 1, new Order(OrderType.Desc, "Name"), role.RoleId).Single().Name, "page 2 of one, by name descending");
            Assert.AreEqual(user.UserId, service.GetUserInfoByName("roled").UserId);
            // The wrong current password returns false and leaves the stored value alone. The
            // right one stores the new value, which a new repository then reads back as plain
            // "new".
            Assert.IsFalse(service.ChangePassword("roled", "wrong", "new"));
            Assert.IsTrue(service.ChangePassword("roled", "old", "new"));
            Assert.AreEqual("new", new UserRepository().Find(user.UserId).Password);
        }

        [TestMethod]
        public void ProductListsWithImagesRemarksAndProperties()
        {
            var products = new ProductRepository();
            var shown = Seed.NewProduct("listed", 300, 20m);
            var plain = Seed.NewProduct("listed-plain", 300, 30m);
            products.Add(shown);
            products.Add(plain);
            products.SaveChanges();
            var images = new Product_ImageRepository();
            // The shown product gets one image and three remarks, while plain gets neither.
            images.Add(new Product_Image { ProductId = shown.ProductId, ImageAddress = "uploads/a.png" });
            images.SaveChanges();
            var remarks = new RemarkRepository();
            remarks.Add(new Remark { ProductId = shown.ProductId, UserName = "critic", Body = "b", RemarkType = 1, DateTime = DateTime.Now });
            remarks.Add(new Remark { ProductId = shown.ProductId, UserName = "critic", Body = "q", RemarkType = 3, DateTime = DateTime.Now, IsHandle = true });
            remarks.Add(new Remark { ProductId = shown.ProductId, UserName = "critic", Body = "h", RemarkType = 1, DateTime = DateTime.Now, IsHandle = true });
            remarks.SaveChanges();
            var properties = new Product_propertyRepository();
            var colour = new Product_property { PropertyName = "colour" };
            properties.Add(colour);
            properties.SaveChanges();
            var contents = new Product_propertys_contentRepository();
            contents.Add(new Product_propertys_content { ProductId = shown.ProductId, PropertyId = colour.Product_propertyId, PropertyContent = "red" });
            contents.SaveChanges();

            var service = new ProductsService();
            // By price ascending, listed (20) comes before listed-plain (30).
            var list = service.GetProByKeyWord(new EqualCriteria("CategoryId", 300), 1, 10, new Order(OrderType.Asc, "SellPrice")).ToList();
            CollectionAssert.AreEqual(new[] { "listed", "listed-plain" }, list.Select(p => p.ProductName).ToArray());
            Assert.AreEqual("uploads/a.png", list[0].ImageAddress);
            // Remark counts all three remarks on the product, whatever their type or handled
            // state.
            Assert.AreEqual(3, list[0].Remark);
            // A product with no image still appears, with a null ImageAddress and a count of zero,
            // so the joins are expected to keep products without a match.
            Assert.IsNull(list[1].ImageAddress);
            Assert.AreEqual(0, list[1].Remark);
            // GetProductList pages the same way: page 2 of size one holds the product priced 30.
            Assert.AreEqual(plain.ProductId, service.GetProductList(new EqualCriteria("CategoryId", 300), 2, 1, new Order(OrderType.Asc, "SellPrice")).Single().ProductId);
            // Each property content is paired with its property's name.
            Assert.AreEqual("colour:red", service.GetPPCModel(shown.ProductId).Select(p => p.PropertyName + ":" + p.PropertyContent).Single());
            // GetUserPTR filters by user name and RemarkType 3, and only "q" meets both.
            Assert.AreEqual("q", service.GetUserPTR("critic", 3, 1, 10).Single().Body);
            // The expected set leaves out "h", the handled remark of type 1, while it keeps "b",
            // the unhandled remark of type 1, and "q", the handled remark of type 3.
            CollectionAssert.AreEquivalent(new[] { "b", "q" }, service.GetListPTR(1, 10).Select(r => r.Body).ToArray());
        }

        [TestMethod]
        public void OrdersWithDeliverAndLines()
        {
            var delivers = new DeliverRepository();
            var post = new Deliver { DeliverName = "post", DeliverMoney = 5m };
            delivers.Add(post);
            delivers.SaveChanges();
            var products = new ProductRepository();
            var product = Seed.NewProduct("ordered", 400, 7m);
            products.Add(product);
            products.SaveChanges();
            var orders = new OrderRepository();
            for (var i = 1; i <= 6; i++)
            {
                // Each order's total equals i, and every order points at the post deliver.
                var order = Seed.NewOrder("buyer", "bill-" + i, i, false);
                order.DId = post.DeliverId;
                orders.Add(order);
            }
            orders.SaveChanges();
            var lines = new OrdersInfoRepository();
            // Only bill-6 gets an order line.
            lines.Add(new OrdersInfo { BillNo = "bill-6", ProductId = product.ProductId, Amount = 2, OPrice = 7m });
            lines.SaveChanges();

            var service = new OrdersService();
            var latest = service.GetDefaultOrders("buyer").ToList();
            // GetDefaultOrders gives the buyer's five latest orders, bill-6 down to bill-2, and
            // leaves out bill-1. Each order carries its deliver name and its lines with product
            // names.
            CollectionAssert.AreEqual(new[] { "bill-6", "bill-5", "bill-4", "bill-3", "bill-2" }, latest.Select(o => o.BillNo).ToArray());
            Assert.AreEqual("post", latest[0].DeliverName);
            Assert.AreEqual("ordered", latest[0].OrdersInfos.Single().ProductName);
            // Page 2 of size five holds only the sixth order, bill-1.
            Assert.AreEqual("bill-1", service.GetUserOrders("buyer", 2, 5).Single().BillNo);
        }

        [TestMethod]
        public void FavoritesHelpAndKeyWords()
        {
            var products = new ProductRepository();
            var product = Seed.NewProduct("liked", 500, 3m);
            products.Add(product);
            products.SaveChanges();
            var favorites = new FavoriteRepository();
            favorites.Add(new Favorite { UserName = "fan", ProductId = product.ProductId, FavoriteTime = DateTime.Now });
            // This favorite points at ProductId -1, which matches no product, and it is expected
            // to drop out of both lists, which join favorites to products.
            favorites.Add(new Favorite { UserName = "fan", ProductId = -1, FavoriteTime = DateTime.Now });
            favorites.SaveChanges();
            Assert.AreEqual("liked", new FavoritesService().GetDefaultFavorites("fan").Single().ProductName);
            Assert.AreEqual(product.ProductId, new FavoritesService().GetUserFavorites("fan", 1, 5).Single().ProductId);

            var categories = new HelpCategoryRepository();
            var topic = new HelpCategory { CategoryName = "paying" };
            categories.Add(topic);
            categories.SaveChanges();
            var helpers = new HelperRepository();
            helpers.Add(new Helper { CategoryId = topic.HelpCategoryId, HelperName = "first", HelperContent = "c" });
            helpers.Add(new Helper { CategoryId = topic.HelpCategoryId, HelperName = "second", HelperContent = "c" });
            helpers.SaveChanges();
            // GetDHelpList(1, 1) is the first page of size one, and "second" is expected there
            // with its category's name joined on.
            var help = new HelperService().GetDHelpList(1, 1).Single();
            Assert.AreEqual("second", help.HelperName);
            Assert.AreEqual("paying", help.CategoryName);

            var keyWords = new KeyWordService();
            // Each call counts one search: shoes twice and shirt once, so the hot list ranks shoes
            // first. FindLikeKeyWords("sho") matches shoes but not shirt.
            keyWords.SetKeyWordTimes("shoes");
            keyWords.SetKeyWordTimes("shoes");
            keyWords.SetKeyWordTimes("shirt");
            CollectionAssert.AreEqual(new[] { "shoes", "shirt" }, keyWords.GetDefaultHotKeyWord().ToArray());
            CollectionAssert.AreEqual(new[] { "shoes" }, keyWords.FindLikeKeyWords("sho").ToArray());
        }

        [TestMethod]
        public void SecondCardIsAddedToTheExistingBalance()
        {
            var cards = new GiftCardRepository();
            foreach (var no in new[] { "card-1", "card-2" })
                cards.Add(new GiftCard { GiftCardNo = no, GiftCardKey = "key", GiftCardValue = 50m, CreateTime = DateTime.Now });
            cards.SaveChanges();

            // Each card number with its key recharges payer by the card's value. The second card
            // adds its 50 to the 50 already there, for 100.
            Assert.IsTrue(new AmountService().UserRecharge("card-1", "key", "payer"));
            Assert.IsTrue(new AmountService().UserRecharge("card-2", "key", "payer"));
            Assert.AreEqual(100m, Balance("payer"));
        }

        /// <summary>
        /// Reads the user's single UserAmount row, decrypts Amount with SymmetricMethod and parses
        /// the text as a decimal. Single throws if the user has no row or more than one.
        /// </summary>
        private static decimal Balance(string userName)
        {
            var amount = new UserAmountRepository().Find(new EqualCriteria("UserName", userName)).Single().Amount;
            return Convert.ToDecimal(new SymmetricMethod().Decrypto(amount));
        }
    }
}
