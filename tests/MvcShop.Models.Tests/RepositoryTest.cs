/*
 * Exercises each repository's add, find, update and delete calls and its special queries, mostly
 * writing through one instance and reading back through a new one, so results come from the store
 * and not from entities the writer still tracks. Each check uses its own names, marks or
 * categories, so rows laid in by other checks do not disturb its counts.
 */
using System;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using MvcShop.Models.Repositories;

namespace MvcShop.Models.Tests
{
    /// <summary>
    /// The repository jobs as the controllers run them, each repository on its own context.
    /// </summary>
    [TestClass]
    public class RepositoryTest
    {
        [TestMethod]
        public void AddThenFindByIdAndByCriteria()
        {
            var repository = new ProductRepository();
            var product = Seed.NewProduct("add-find", 5, 9.5m);
            repository.Add(product);
            repository.SaveChanges();

            // SaveChanges writes the generated key back onto the added entity.
            Assert.IsTrue(product.ProductId > 0);
            // A new repository means a new context, so the price is read from the database.
            Assert.AreEqual(9.5m, new ProductRepository().Find(product.ProductId).SellPrice);
            Assert.AreEqual(product.ProductId, new ProductRepository().Find(new EqualCriteria("ProductName", "add-find")).Single().ProductId);
        }

        [TestMethod]
        public void UpdateCopiesADetachedEntityOntoTheStoredOne()
        {
            var repository = new CategoryRepository();
            var category = new Category { CategoryName = "old", ParentId = 1, Position = 3 };
            repository.Add(category);
            repository.SaveChanges();

            var edited = new CategoryRepository();
            // The second repository never loaded the category. Update takes the id and a detached
            // copy and is expected to write the copy's values over the stored row once SaveChanges
            // runs.
            edited.Update(category.CategoryId, new Category { CategoryId = category.CategoryId, CategoryName = "new", ParentId = 1, Position = 4 });
            edited.SaveChanges();

            var stored = new CategoryRepository().Find(category.CategoryId);
            Assert.AreEqual("new", stored.CategoryName);
            Assert.AreEqual(4, stored.Position);
        }

        [TestMethod]
        public void DeleteByEntityByCriteriaAndByIds()
        {
            var ads = new AdsRepository();
            foreach (var mark in new[] { "del-a", "del-a", "del-b" })
                ads.Add(new Ads { Mark = mark, AddDate = DateTime.Now, EndDate = DateTime.Now.AddDays(1) });
            ads.SaveChanges();
            // Del by criteria removes both del-a rows, and Del by entity removes the one del-b row
            // found on the same context. A single SaveChanges commits both, leaving no Mark that
            // matches del-.
            ads.Del(new EqualCriteria("Mark", "del-a"));
            var b = ads.Find(new EqualCriteria("Mark", "del-b")).Single();
            ads.Del(b);
            ads.SaveChanges();
            Assert.AreEqual(0, new AdsRepository().Count(new LikeCriteria("Mark", "del-")));

            var news = new NewsRepository();
            var kept = new News { Title = "kept", Content = "c", DateTime = DateTime.Now };
            var gone = new News { Title = "gone", Content = "c", DateTime = DateTime.Now };
            news.Add(kept);
            news.Add(gone);
            news.SaveChanges();
            // The id array may hold an id with no row, such as -5, and that id is expected to be
            // passed over. No SaveChanges follows, yet the gone row is expected to be deleted when
            // read from a new repository.
            news.Del(new[] { gone.NewsId, -5 });
            Assert.IsNotNull(new NewsRepository().Find(kept.NewsId));
            Assert.IsNull(new NewsRepository().Find(gone.NewsId));
        }

        [TestMethod]
        public void CategoryMenuAndPositions()
        {
            var repository = new CategoryRepository();
            var top = new Category { CategoryName = "menu-top", ParentId = 1, Position = 100 };
            repository.Add(top);
            repository.SaveChanges();
            // The children are added only after the parent is saved, because they need its
            // generated CategoryId as their ParentId.
            repository.Add(new Category { CategoryName = "menu-b", ParentId = top.CategoryId, Position = 2 });
            repository.Add(new Category { CategoryName = "menu-a", ParentId = top.CategoryId, Position = 1 });
            repository.SaveChanges();

            var node = new CategoryRepository().GetCNavigator().Single(n => n.CategoryId == top.CategoryId);
            // Children come back ordered by Position, so menu-a (1) comes before menu-b (2)
            // although it was added second.
            CollectionAssert.AreEqual(new[] { "menu-a", "menu-b" }, node.CNode.Select(c => c.CategoryName).ToArray());
            // The result is at least 100 because menu-top was saved with that position; other rows
            // may be higher.
            Assert.IsTrue(new CategoryRepository().GetMaxPosition() >= 100);
        }

        [TestMethod]
        public void NewsHeadlinesAndPollBallots()
        {
            var news = new NewsRepository();
            news.Add(new News { Title = "head-old", Content = "c", HeadLine = true, DateTime = DateTime.Now.AddDays(-1) });
            news.Add(new News { Title = "head-new", Content = "c", HeadLine = true, HighLight = true, DateTime = DateTime.Now });
            news.Add(new News { Title = "not-head", Content = "c", HeadLine = false, DateTime = DateTime.Now.AddDays(1) });
            news.SaveChanges();
            // GetHeadLine(2) keeps only HeadLine rows, newest first.
            CollectionAssert.AreEqual(new[] { "head-new", "head-old" }, new NewsRepository().GetHeadLine(2).Select(n => n.Title).ToArray());
            // FindAll(1, 1) is the first page of size one, and not-head, dated a day ahead, is
            // expected there, so all news is ordered newest first.
            Assert.AreEqual("not-head", new NewsRepository().FindAll(1, 1).Single().Title);

            var options = new PollOptionRepository();
            var option = new PollOption { OId = 1, Options = "yes", Color = "ff0000", Ballots = 1 };
            options.Add(option);
            options.SaveChanges();
            // The id is passed twice, yet Ballots rises from 1 only to 2, so a repeated id counts
            // once.
            new PollOptionRepository().UpdataBallots(new[] { option.PollOptionId, option.PollOptionId });
            Assert.AreEqual(2, new PollOptionRepository().Find(option.PollOptionId).Ballots);
        }

        [TestMethod]
        public void UsersByNameAndMailAndOrdersTotal()
        {
            var users = new UserRepository();
            users.Add(new User { UserName = "finder", Password = "p", Email = "finder@x", LastLoginTime = DateTime.Now, LastLogoutTime = DateTime.Now });
            users.SaveChanges();
            // FindUserByName answers whether a user with that name exists.
            Assert.IsTrue(users.FindUserByName("finder"));
            Assert.AreEqual(users.GetUserByEmail("finder@x").UserId, users.GetUserIdByName("finder"));

            var orders = new OrderRepository();
            orders.Add(Seed.NewOrder("finder", "b1", 10m, false));
            orders.Add(Seed.NewOrder("finder", "b2", 5.5m, false));
            orders.Add(Seed.NewOrder("finder", "b3", 100m, true));
            orders.SaveChanges();
            // Only unpaid orders count: 10 + 5.5 gives 15.5, and the paid 100 is left out.
            Assert.AreEqual(15.5m, new OrderRepository().GetOrdersTotal("finder"));
        }
    }
}
