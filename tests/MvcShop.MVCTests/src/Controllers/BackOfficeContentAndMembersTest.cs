/*
 * Drives the back office's content, member, role, cache and review controllers through real
 * repositories, one test per feature, each creating rows marked with Tag, reading them back
 * through the controllers' view models or JSON and deleting them again. Controllers, repositories
 * and new member names come from the statically imported MemberAreaTest helpers; Admin, Model and
 * Json only unwrap what those controllers return. Several tests share process-wide state:
 * HttpContext.Current, the "msCache" cache and, in the Membership test, the DataDirectory setting.
 * Tests that clear msCache also clear entries belonging to anyone else.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Security;
using System.Web.SessionState;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using MvcShop.Core.Architecture.Cache;
using MvcShop.Models;
using MvcShop.Models.Repositories;
using MvcShop.Models.Services;
using MvcShop.Models.ViewDataModels;
using MvcShop.Models.ViewDataModels.UserAdministration;
using MvcShop.MVC.Areas.Admin.Controllers;
using MvcShop.MVC.Areas.Users.Controllers;
using MvcShop.MVC.Controllers;
using MvcShop.MVC.Filters;
using MvcShop.MVC.HtmlHelpers;
using PagedList;
using static MvcShop.MVC.Tests.Controllers.MemberAreaTest;

namespace MvcShop.MVC.Tests.Controllers
{
    /// <summary>
    /// The back office's news, help, polls, ads, gift cards, members, roles, Membership accounts, cache
    /// and reviews through their controllers as the site's container builds them (test data carry Tag).
    /// </summary>
    [TestClass]
    public class BackOfficeContentAndMembersTest
    {
        /// <summary>
        /// Ten characters, "bc" plus the first eight hex digits of a new GUID, fixed once per run
        /// and shared by all tests here, so name filters and Single calls match only this run's
        /// rows and never leftovers.
        /// </summary>
        private static readonly string Tag = "bc" + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// The user argument is handed on unchanged; tests pass a member name to act as that
        /// member, or "admin" where the stored author name matters.
        /// </summary>
        private static T Admin<T>(string user = null) where T : Controller
        {
            return Controller<T>(user);
        }

        /// <summary>
        /// Casting to ViewResultBase accepts both ViewResult and PartialViewResult; a redirect or
        /// JSON result, or a model of another type, fails with InvalidCastException.
        /// </summary>
        private static TModel Model<TModel>(ActionResult result)
        {
            return (TModel)((ViewResultBase)result).ViewData.Model;
        }

        /// <summary>
        /// JsonResult.Data is read by reflection because its type is not known here; a misspelled
        /// property name makes GetProperty return null and the call throw.
        /// </summary>
        private static object Json(ActionResult result, string property)
        {
            var data = ((JsonResult)result).Data;
            return data.GetType().GetProperty(property).GetValue(data, null);
        }

        [TestMethod]
        public void NewsIsAddedFoundInTheGridEditedShownOnTheStorefrontAndDeleted()
        {
            // Both titles contain Tag, so the Title filter below is expected to match both and
            // yield two rows.
            Admin<NewsManageController>().AddNews(new News { Title = Tag, Content = "正文", HeadLine = true });
            Admin<NewsManageController>().AddNews(new News { Title = Tag + "b", Content = "正文" });
            // Kept as a delegate so the grid is queried afresh after the deletions, not reused.
            Func<ActionResult> grid = () => Admin<NewsManageController>().GetNewsList(1, 20, "NewsId", "asc", Tag, "Title");
            var rows = (IEnumerable<Rows>)Json(grid(), "rows");
            Assert.AreEqual(2, rows.Count());
            // With NewsId ascending, the first row is the lower id; it is edited and removed
            // through Delete, and the other row through Del.
            var id = rows.First().id;
            Assert.IsTrue(Model<NewsViewData>(Admin<NewsManageController>().ManageNews(1)).NewsList.Any(n => n.NewsId == id));

            Admin<NewsManageController>().Edit(new News { NewsId = id, Title = Tag + "改", Content = "新正文" });
            // The storefront news page is asked for the edited id, so the edit must have reached
            // the store, not just the admin view.
            var news = Model<News>(Admin<NewsController>().Index(id, 2010, 1, 1));
            Assert.AreEqual(Tag + "改 新正文", news.Title + " " + news.Content);

            Admin<NewsManageController>().Delete(id);
            // Del takes the id as a string, so both deletion actions are exercised; the total of 0
            // needs both to have worked.
            Admin<NewsManageController>().Del(rows.Last().id.ToString());
            Assert.AreEqual(0, Json(grid(), "total"));
        }

        [TestMethod]
        public void HelpCategoryAndArticleAreAddedEditedAndDeleted()
        {
            // AddHC answers with JSON whose "objdc" property carries the saved category, including
            // the id that the later calls need.
            var category = (HelpCategory)Json(Admin<HelpManageController>().AddHC(new HelpCategory { CategoryName = Tag }, 1), "objdc");
            Admin<HelpManageController>().EditHC(new HelpCategory { HelpCategoryId = category.HelpCategoryId, CategoryName = Tag + "类" });
            Admin<HelpManageController>().AddHelper(new Helper { CategoryId = category.HelpCategoryId, HelperName = Tag, HelperContent = "内容" });
            // The helper list carries its category's name, so the assertion shows the rename made
            // by EditHC reached the listing.
            var helper = Model<HelperViewData>(Admin<HelpManageController>().ManageHelper(1)).DHelpList.Single(h => h.HelperName == Tag);
            Assert.AreEqual(Tag + "类", helper.CategoryName);

            Admin<HelpManageController>().EditHelper(new Helper { HelperId = helper.HelperId, CategoryId = category.HelpCategoryId, HelperName = Tag + "改", HelperContent = "内容" });
            // The GET overload reloads the helper, so the new name is read back from the store.
            Assert.AreEqual(Tag + "改", Model<Helper>(Admin<HelpManageController>().EditHelper(helper.HelperId)).HelperName);
            // The helper is removed before its category, which it still refers to.
            Admin<HelpManageController>().DeleteHelper(helper.HelperId);
            Admin<HelpManageController>().DeleteHC(category.HelpCategoryId);
            Assert.IsFalse(Model<IList<HelpCategory>>(Admin<HelpManageController>().ManageHC()).Any(c => c.HelpCategoryId == category.HelpCategoryId));
        }

        [TestMethod]
        public void NewestPollWithItsOptionsShowsOnTheHomePageUntilDeleted()
        {
            // The Selectmode value is one of the two mode strings later passed to WriteOnlinePoll.
            Admin<PollManageController>().AddOnlinePoll(new OnlinePoll { Subject = Tag, Charttype = "bar", Selectmode = "multipe" });
            var poll = Model<IList<OnlinePoll>>(Admin<PollManageController>().OnlinePollList()).Single(p => p.Subject == Tag);
            foreach (var option in new[] { "甲", "乙" })
                Admin<PollManageController>().AddPollOption(new PollOption { OId = poll.OnlinePollId, Options = option, Color = "ff0000" });
            // The grid is filtered on the poll's Subject and sorted by option id, so cell[2] gives
            // the option texts in the order they were added.
            var rows = (IEnumerable<Rows>)Json(Admin<PollManageController>().GetListPoll(1, 20, "PollOptionId", "asc", Tag, "Subject"), "rows");
            Assert.AreEqual("甲,乙", string.Join(",", rows.Select(r => (string)r.cell[2]).ToArray()));

            var option1 = Model<PollOption>(Admin<PollManageController>().EditPollOption(rows.First().id));
            // Markup in the option text checks that it is stored as typed and encoded only when
            // written out.
            option1.Options = "<b>丙</b>";
            Admin<PollManageController>().EditPollOption(option1);
            // The home page shows only one poll; the test expects it to be this one, the most
            // recently added.
            var home = (PartialViewResult)Admin<HomeController>().DefaultOnlinePoll();
            Assert.AreEqual(Tag, home.ViewData["Subject"]);
            var options = ((IEnumerable<PollOption>)home.ViewData.Model).OrderBy(o => o.PollOptionId).ToList();
            Assert.AreEqual("<b>丙</b>,乙", string.Join(",", options.Select(o => o.Options).ToArray()));
            // The HtmlHelper exists only to call the WriteOnlinePoll extension over the current
            // HttpContext with empty view data.
            var html = new HtmlHelper(new ViewContext { HttpContext = new HttpContextWrapper(HttpContext.Current), ViewData = new ViewDataDictionary() }, new System.Web.Mvc.ViewPage());
            foreach (var mode in new[] { "multipe", "single" })
                StringAssert.Contains(html.WriteOnlinePoll(options, mode), "/>&lt;b&gt;丙&lt;/b&gt;</li>");
            // A Subject filter that matches no poll gives an empty grid, not an error.
            Assert.AreEqual(0, ((IEnumerable<Rows>)Json(Admin<PollManageController>().GetListPoll(1, 20, "PollOptionId", "asc", Tag + "无", "Subject"), "rows")).Count());

            Admin<PollManageController>().DeleteOnlinePoll(poll.OnlinePollId);
            // After deletion the home page shows some other poll, or none.
            Assert.AreNotEqual(Tag, ((ViewResultBase)Admin<HomeController>().DefaultOnlinePoll()).ViewData["Subject"]);
            // No options with this poll's OId remain, so deleting a poll also deletes its options.
            Assert.AreEqual(0, Repository<IPollOptionRepository<PollOption>>().Count(new EqualCriteria("OId", poll.OnlinePollId)));
        }

        [TestMethod]
        public void AdShowsInItsPositionWhileSwitchedOnUntilThePositionGoes()
        {
            // AddAdP answers with JSON whose "AdPosition" property holds the saved position and
            // its id.
            var position = (AdPosition)Json(Admin<AdsManageController>().AddAdP(new AdPosition { Mark = Tag, Type = "Text", Description = "位" }, 1), "AdPosition");
            // The ad is tied to its position only through Mark, and stays active from now until a
            // day later.
            Admin<AdsManageController>().AddAds(new Ads { Mark = Tag, Text = "广告" + Tag, LinkUrl = "http://example.org/", IsUsed = true, AddDate = DateTime.Now, EndDate = DateTime.Now.AddDays(1) });
            var ad = Model<IEnumerable<AdList>>(Admin<AdsManageController>().ManageAds()).Single(a => a.Mark == Tag);
            Func<string> shown = () =>
            {
                // The cache is cleared before every read so ListAd builds its script from the
                // current ad state instead of returning an earlier one.
                MvcApplication.Container.Resolve<IMsCache>("msCache").Clear();
                return Admin<AdsController>().ListAd(Tag, 5).Script;
            };
            StringAssert.Contains(shown(), ">广告" + Tag + "</a>");

            // HandleAds toggles the ad: the first call switches it off and the position shows the
            // vacancy text, and the second call switches it back on.
            Admin<AdsManageController>().HandleAds(ad.AdsId);
            StringAssert.Contains(shown(), "广告位招租中");
            Admin<AdsManageController>().HandleAds(ad.AdsId);
            StringAssert.Contains(shown(), ">广告" + Tag + "</a>");

            // Deleting the position also removes the ads placed under its Mark.
            Admin<AdsManageController>().DeleteAdP(position.AdPositionId);
            Assert.IsFalse(Model<IEnumerable<AdList>>(Admin<AdsManageController>().ManageAds()).Any(a => a.Mark == Tag));
        }

        /// <summary>AdsManage in a request that posts the given file as ImageFile.</summary>
        private static AdsManageController AdsPosting(string fileName, string type)
        {
            // A multipart body with boundary "b" and one part named ImageFile, carrying the given
            // file name and content type and only the six-byte GIF89a header as data.
            var body = Encoding.ASCII.GetBytes("--b\r\nContent-Disposition: form-data; name=\"ImageFile\"; filename=\"" + fileName + "\"\r\nContent-Type: " + type + "\r\n\r\nGIF89a\r\n--b--\r\n");
            var request = new BackOfficeTest.PostRequest("multipart/form-data; boundary=b", body);
            var ads = Admin<AdsManageController>();
            // Both HttpContext.Current and the controller's context point at the post, so the
            // upload is seen whichever of the two the action reads.
            HttpContext.Current = request.Context;
            ads.ControllerContext = new ControllerContext(new HttpContextWrapper(request.Context), new RouteData(), ads);
            return ads;
        }

        [TestMethod]
        public void AdImageIsStoredUnderItsImageTypeAndAnEditRemovesNoOtherFile()
        {
            var ad = new Ads { Mark = Tag + "i", Text = "图", LinkUrl = "http://example.org/", IsUsed = true, AddDate = DateTime.Now, EndDate = DateTime.Now.AddDays(1) };
            // Posting "a.aspx" as image/gif must store a ".gif" file, so the stored extension
            // follows the content type and not the posted name.
            AdsPosting("a.aspx", "image/gif").AddAds(ad);
            StringAssert.EndsWith(ad.ImageUrl, ".gif");
            Assert.IsTrue(File.Exists(AppDomain.CurrentDomain.BaseDirectory + ad.ImageUrl));

            // An unrelated file in the site root that the edit below must leave alone.
            var other = Path.Combine(Site.Root, Tag + ".txt");
            File.WriteAllText(other, "");
            try
            {
                // Pointing ImageUrl at the unrelated file means an edit that deleted the previous
                // image would delete this file.
                ad.ImageUrl = Tag + ".txt";
                AdsPosting("b.png", "image/png").EditAds(ad);
                Assert.IsTrue(File.Exists(other));
                StringAssert.EndsWith(ad.ImageUrl, ".png");
            }
            finally
            {
                // Runs even when an assertion fails, so neither the stray file nor the ad outlives
                // the test.
                File.Delete(other);
                Admin<AdsManageController>().DeleteAds(ad.AdsId);
            }
        }

        [TestMethod]
        public void GeneratedCardsAreListedFoundDeletedAndTopUpAMembersBalance()
        {
            // Two cards worth 200 each.
            Admin<GiftCardManageController>().CreateGiftCard(2, 200);
            // The test relies on the first page starting with the two cards just made: worth 200,
            // unused and with eight-character keys.
            var cards = Model<GiftCardViewData>(Admin<GiftCardManageController>().ManageGiftCards(1)).GiftCards.Take(2).ToList();
            Assert.IsTrue(cards.All(c => c.GiftCardValue == 200 && !c.IsUsed && c.GiftCardKey.Length == 8));
            // A search by card number, not used and worth 200, must return exactly the first card.
            var found = Model<GiftCardViewData>(Admin<GiftCardManageController>().SelectGiftCards(1, cards[0].GiftCardNo, 0, false, 200, null));
            Assert.AreEqual(cards[0].GiftCardId, found.GiftCards.Single().GiftCardId);

            var member = NewMember();
            // The member redeems the card with its number and key; the balance then reads
            // "200.00", with two decimals.
            Admin<UsersGiftCardController>(member).MyGiftCard(cards[0].GiftCardNo, cards[0].GiftCardKey);
            Assert.AreEqual("200.00", Model<FrontUserManageViewData>(Admin<UsersHomeController>(member).Index()).UserAmount);
            // Once redeemed, the card appears among used cards of value 200 linked to that member.
            Assert.AreEqual(cards[0].GiftCardId, Model<GiftCardViewData>(Admin<GiftCardManageController>().SelectGiftCards(1, null, 0, true, 200, member)).GiftCards.Single().GiftCardId);

            Admin<GiftCardManageController>().DeleteGiftCard(cards[1].GiftCardId);
            // The deleted card's number no longer matches any card.
            Assert.AreEqual(0, Model<GiftCardViewData>(Admin<GiftCardManageController>().SelectGiftCards(1, cards[1].GiftCardNo, 0, false, 200, null)).Count);
        }

        private static User Member(string name)
        {
            // Single throws unless exactly one user has the name.
            return Repository<IUserRepository<User>>().Find(new EqualCriteria("UserName", name)).Single();
        }

        private static void NewUserInfo(int userId)
        {
            // Every profile is named Tag, so the cleanup check can count profiles by that name.
            StorefrontTest.Save(Repository<IUserInfoRepository<UserInfo>>(), new UserInfo { UserId = userId, Name = Tag, Sex = "男", Mobile = "1", Postalcode = 100080 });
        }

        [TestMethod]
        public void MembersAreListedFoundShownWithTheirProfileAndDeleted()
        {
            var names = new[] { NewMember(), NewMember(), NewMember() };
            var users = names.Select(Member).ToList();
            // Only the first two members get profiles; the third has none, so Del handles one
            // member with a profile and one without.
            NewUserInfo(users[1].UserId);
            NewUserInfo(users[0].UserId);
            Assert.IsTrue(Model<UsersViewData>(Admin<GeneralUsersManageController>().Index(1)).Users.Any(u => u.UserId == users[0].UserId));
            var grid = Admin<GeneralUsersManageController>().GetUserList(1, 20, "UserId", "desc", names[0], "UserName");
            Assert.AreEqual(users[0].UserId, ((GridJson<int, int, IEnumerable<Rows>>)((JsonResult)grid).Data).rows.Single().id);

            Assert.AreEqual(users[0].UserId, Model<User>(Admin<GeneralUsersManageController>().FindUser(names[0], null)).UserId);
            // A name paired with another user's e-mail finds nobody, so when both are given they
            // must match the same user.
            Assert.IsNull(Model<User>(Admin<GeneralUsersManageController>().FindUser(names[0], users[1].Email)), "a name and another user's e-mail");
            Assert.AreEqual(users[0].UserId, Model<UserInfo>(Admin<GeneralUsersManageController>().Details(users[0].UserId)).UserId);

            Admin<GeneralUsersManageController>().Delete(users[0].UserId);
            // Del takes a comma-separated id list, here "id1,id2".
            Admin<GeneralUsersManageController>().Del(users[1].UserId + "," + users[2].UserId);
            Assert.IsFalse(names.Any(n => Repository<IUserRepository<User>>().GetUserByName(n) != null));
            // Deleting the members also removed both profiles.
            Assert.AreEqual(0, Repository<IUserInfoRepository<UserInfo>>().Count(new EqualCriteria("Name", Tag)));
        }

        [TestMethod]
        public void UserAdminFindsAUserByMailAloneAndSaysWhenNobodyMatches()
        {
            var user = Member(NewMember());
            // The e-mail alone is enough to find the user.
            Assert.AreEqual(user.UserId, Model<User>(Admin<UserAdminController>().FindUser(null, user.Email)).UserId);
            Assert.IsNull(Model<User>(Admin<UserAdminController>().FindUser(Tag + "无人", null)));
            // An unknown name with a real e-mail gives null, so the name is not ignored when the
            // e-mail matches.
            Assert.IsNull(Model<User>(Admin<UserAdminController>().FindUser(Tag + "无人", user.Email)), "another name with the user's e-mail");
        }

        /// <summary>A role named name that is granted the action Run of the catalogued controller name; its id.</summary>
        private static int GrantedRole(string name)
        {
            Admin<UserAdminController>().AddRole(new Role { RolesName = name, Description = "测试" });
            var role = Model<UsersViewData>(Admin<UserAdminController>().Index()).Roles.Single(r => r.RolesName == name);
            // The controller entry is catalogued first; the Run action then names it through
            // ControlerName.
            Admin<UserAdminController>().AddControllerAction(new ControllerAction { Name = name, IsControler = true, ControlerDescription = "测试" });
            Admin<UserAdminController>().AddControllerAction(new ControllerAction { Name = "Run", ControlerName = name, ActionDescription = "运行" });
            // Only the Run entry has ControlerName set to name, so Single picks the action, not
            // the controller entry.
            var action = Model<IList<ControllerAction>>(Admin<UserAdminController>().ListControllerAction()).Single(c => c.ControlerName == name);
            Admin<UserAdminController>().AddControllerActionRole(new[] { action.ControllerActionId }, role.RoleId);
            return role.RoleId;
        }

        [TestMethod]
        public void RoleIsGrantedAnActionAndGivenToAUserWhoThenHoldsIt()
        {
            var roleId = GrantedRole(Tag);
            // The catalogue is listed with an IsAllowed flag for this role; exactly one entry,
            // Run, may be allowed.
            var grants = Model<UsersViewData>(Admin<UserAdminController>().EditControllerActionRole(roleId, Tag, 1, "ControllerActionId", "asc"));
            Assert.AreEqual("Run", grants.FControllerActions.Single(c => c.IsAllowed).Name);

            var name = NewMember();
            var userId = ((User)((JsonResult)Admin<UserAdminController>().GetUserForJson(name)).Data).UserId;
            Admin<UserAdminController>().AddUserRole(new UserToRoleModel { UserId = userId, RoleId = roleId, UserName = name, RolesName = Tag });
            // Once the user holds a role, the same lookup answers with UserId -1.
            Assert.AreEqual(-1, ((User)((JsonResult)Admin<UserAdminController>().GetUserForJson(name)).Data).UserId);
            Assert.AreEqual(name, Model<UsersViewData>(Admin<UserAdminController>().Index()).UserToRoleModels.Single(u => u.RoleId == roleId).UserName);
            Role role;
            // ValidateRole confirms that the user holds a role and returns it through the out
            // parameter.
            Assert.IsTrue(new AccountMembershipService().ValidateRole(userId, out role));
            Assert.AreEqual(roleId, role.RoleId);
            NewUserInfo(userId);
            Assert.AreEqual(userId, Model<UserInfo>(Admin<UserAdminController>().UserInfoDetails(userId)).UserId);

            Admin<UserAdminController>().DeleteRole(roleId);
            // Deleting the role also removes its action grants.
            Assert.AreEqual(0, Repository<IControllerActionRoleRepository<ControllerActionRole>>().Count(new EqualCriteria("RoleId", roleId)));
        }

        /// <summary>What RoleAuthorize answers to controller/Run in a session holding role.</summary>
        private static string Authorize(string controller, Role role)
        {
            // The cache is cleared first so grants made earlier in the test are read fresh.
            MvcApplication.Container.Resolve<IMsCache>("msCache").Clear();
            var request = new SiteRequest("", "");
            // An in-process session with a 20-minute timeout is attached, since the attribute
            // reads the role from Session["CurrentRole"].
            SessionStateUtility.AddHttpSessionStateToContext(request.Context, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            request.Context.Session["CurrentRole"] = role;
            var routeData = new RouteData();
            routeData.Values["controller"] = controller;
            routeData.Values["action"] = "Run";
            // OnAuthorization writes any refusal into the response; request.End returns what was
            // written, so an empty string means the request was let through.
            new RoleAuthorizeAttribute().OnAuthorization(new AuthorizationContext { HttpContext = new HttpContextWrapper(request.Context), RouteData = routeData });
            return request.End();
        }

        [TestMethod]
        public void RoleAuthorizeLetsOnlyARoleGrantedTheCataloguedActionThrough()
        {
            var name = Tag + "a";
            var roleId = GrantedRole(name);
            var other = StorefrontTest.Save(Repository<IRoleRepository<Role>>(), new Role { RolesName = name + "b" });
            // Another thread creates and disposes a data context first; authorization on this
            // thread must still work afterwards.
            var request = new Thread(() => BaseRepository.CreateDataContext().Dispose());
            request.Start();
            request.Join();
            Assert.AreEqual("", Authorize(name, new Role { RoleId = roleId }), "while another request has made and disposed its context");
            // A role without the grant is refused, and so is a session with no role.
            Assert.AreEqual("无权访问", Authorize(name, other));
            Assert.AreEqual("无权访问", Authorize(name, null));
            // A controller missing from the catalogue is let through, even with no role.
            Assert.AreEqual("", Authorize(name + "x", null));
        }

        [TestMethod]
        public void MembershipAccountsArePagedFoundEditedApprovedAndDeleted()
        {
            // A fresh SQLite database in the temp folder; deleting the old file means only this
            // run's eleven users exist.
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "mvcshop_webtest")).FullName;
            File.Delete(Path.Combine(folder, "membership.db"));
            // DataDirectory is set so connection strings using |DataDirectory| resolve to this
            // folder.
            AppDomain.CurrentDomain.SetData("DataDirectory", folder);
            using (var connection = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateConnection())
            {
                connection.ConnectionString = "Data Source=" + Path.Combine(folder, "membership.db");
                connection.Open();
                var command = connection.CreateCommand();
                // The Membership schema script is read from the Schema folder next to the site
                // root and run as a single command.
                command.CommandText = File.ReadAllText(Path.Combine(Site.Root, "..", "Schema", "Membership.sql"));
                command.ExecuteNonQuery();
            }
            MembershipCreateStatus status;
            // Suffixes 10 to 20 are all two digits, so ordering by name matches numeric order:
            // Tag10 first and Tag20, the eleventh, last.
            for (var i = 10; i < 21; i++)
                Membership.CreateUser(Tag + i, "Secret!pass1", Tag + i + "@example.com", null, null, true, out status);

            // Page 1 is expected to hold only Tag20, which holds when pages of ten are counted
            // from zero.
            Assert.AreEqual(Tag + "20", Model<IPagedList<MembershipUser>>(Admin<UsersManageController>().Index(1)).Single().UserName);
            var user = Model<IPagedList<MembershipUser>>(Admin<UsersManageController>().FindUser(null, null, Tag + "15@example.com")).Single();
            Assert.AreEqual(Tag + "15", Model<IPagedList<MembershipUser>>(Admin<UsersManageController>().FindUser(null, Tag + "15", null)).Single().UserName);

            // This provider keys users by Guid, which the later actions take.
            var id = (Guid)user.ProviderUserKey;
            // The POST overload changes the e-mail and the comment; ChangeApproval then turns
            // approval off.
            Admin<UsersManageController>().Details(id, "new@example.com", "备注");
            Admin<UsersManageController>().ChangeApproval(id, false);
            var details = Model<DetailsViewModel>(Admin<UsersManageController>().Details(id));
            Assert.AreEqual("new@example.com 备注 False", details.User.Email + " " + details.User.Comment + " " + details.User.IsApproved);

            Admin<UsersManageController>().DeleteUser(id);
            // After deletion, the name search returns an empty paged list, not null.
            Assert.AreEqual(0, Model<IPagedList<MembershipUser>>(Admin<UsersManageController>().FindUser(null, Tag + "15", null)).Count);
        }

        [TestMethod]
        public void CacheEntryIsDeletedAndTheCacheCleared()
        {
            // Resolves the same named cache instance the controller works on.
            var cache = MvcApplication.Container.Resolve<IMsCache>("msCache");
            cache.Set(Tag, 1);
            cache.Set(Tag + "b", 2);
            Assert.IsInstanceOfType(Admin<CacheManageController>().ManageCache(), typeof(ViewResult));
            // DelCache removes only the named key; the neighbouring key survives.
            Admin<CacheManageController>().DelCache(Tag);
            Assert.IsFalse(cache.Contains(Tag));
            Assert.IsTrue(cache.Contains(Tag + "b"));
            Admin<CacheManageController>().ClearCache();
            // ClearCache empties the whole cache, so the count drops to zero.
            Assert.AreEqual(0, cache.Count);
        }

        [TestMethod]
        public void PendingReviewIsAnsweredHandledFoundAndDeleted()
        {
            // The product and the type-1 remark are saved straight through repositories, not
            // through the controllers.
            var product = StorefrontTest.Save(Repository<IProductRepository<Product>>(), new Product { ProductName = Tag, CategoryId = 1, Position = 1,
                KeyWord = Tag, SeoDescription = Tag, Description = Tag, SellPrice = 1 });
            var remark = StorefrontTest.Save(Repository<IRemarkRepository<Remark>>(), new Remark { ProductId = product.ProductId, UserName = Tag,
                Body = "好", RemarkType = 1, DateTime = DateTime.Now });
            Func<bool> pending = () => Model<ProductsViewData>(Admin<RemarkManageController>().ManageRemark(1)).ProductsToRemarkModels.Any(r => r.RemarkId == remark.RemarkId);
            Assert.IsTrue(pending());

            // The GET AddRemark, run as "admin", prepares a reply of type 2 to the remark.
            var reply = Model<Remark>(Admin<RemarkManageController>("admin").AddRemark(remark.RemarkId));
            Assert.AreEqual(2, reply.RemarkType);
            reply.Body = "谢谢";
            Admin<RemarkManageController>().AddRemark(reply);
            // The pending list drops the remark only after it is marked handled and saved through
            // Edit.
            remark.IsHandle = true;
            Admin<RemarkManageController>().Edit(remark);
            Assert.IsFalse(pending());
            // Searching type-2 remarks for the reply text finds the reply under the product,
            // stored with the admin's name and already handled.
            var found = Model<ProductsViewData>(Admin<RemarkManageController>().SearchRemark(1, "谢谢", "Body", 2)).Remarks.Single(r => r.ProductId == product.ProductId);
            Assert.AreEqual("admin", found.UserName);
            Assert.IsTrue(found.IsHandle);

            Admin<RemarkManageController>().Delete(found.RemarkId);
            Admin<RemarkManageController>().Delete(remark.RemarkId);
            // Both the remark and the reply are gone.
            Assert.AreEqual(0, Repository<IRemarkRepository<Remark>>().Count(new EqualCriteria("ProductId", product.ProductId)));
            // AdminTestController's Index only has to return a view.
            Assert.IsInstanceOfType(Admin<AdminTestController>().Index(), typeof(ViewResult));
        }
    }
}
