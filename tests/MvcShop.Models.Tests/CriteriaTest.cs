/*
 * Checks how criteria turn into Entity SQL text under the "it." alias and how composed criteria
 * number their parameters. It also checks how Order maps each OrderType spelling and how
 * ContainsExpression builds an in-memory predicate. Finally, it checks that ProductRepository
 * pages, counts and filters real rows with those criteria and orders.
 */
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using MvcShop.Models.Repositories;

namespace MvcShop.Models.Tests
{
    /// <summary>
    /// The rules the repositories rest on: criteria to Entity SQL, ordering and paging.
    /// </summary>
    [TestClass]
    public class CriteriaTest
    {
        [TestMethod]
        public void LiteralsAreQuotedByType()
        {
            // A boolean renders bare, and a string renders in single quotes with any inner quote
            // doubled, so o'k becomes 'o''k'. The like wildcard goes on the side the type names.
            Assert.AreEqual("it.IsActive=False", new EqualCriteria("IsActive", false).Expression);
            Assert.AreEqual("it.UserName!='o''k'", new NotEqualCriteria("UserName", "o'k").Expression);
            Assert.AreEqual("it.Mark like 'a%'", new LikeCriteria("Mark", "a", LikeCriteria.LikeCriteriaType.RightWildcard).Expression);
            Assert.AreEqual("it.Mark like '%a'", new LikeCriteria("Mark", "a", LikeCriteria.LikeCriteriaType.LeftWildcard).Expression);
        }

        [TestMethod]
        public void CompositesKeepParametersApart()
        {
            // Two parameters both named Id would clash, so the second becomes @Id1 and the values
            // stay in order 1, 2. BracketsOr wraps each side in parentheses, and Not wraps its
            // criteria in NOT(...).
            var c = new EqualParameterCriteria("Id", 1).And(new EqualParameterCriteria("Id", 2)).BracketsOr(new EqualCriteria("A", 3).Not());
            Assert.AreEqual("(it.Id=@Id AND it.Id=@Id1) OR (NOT(it.A=3))", c.Expression);
            CollectionAssert.AreEqual(new object[] { 1, 2 }, c.Parameters.Select(p => p.Value).ToArray());
            CollectionAssert.AreEqual(new[] { "Id", "Id1" }, c.Parameters.Select(p => p.Name).ToArray());
        }

        [TestMethod]
        public void EveryOrderTypeNamesItsDirection()
        {
            // The lowercase descending, Desc and Descending all give DESC, and the direction
            // applies to every field listed.
            Assert.AreEqual("it.A DESC,it.B DESC", new Order(OrderType.descending, "A", "B").Expression);
            Assert.AreEqual("it.A DESC", new Order(OrderType.Desc, "A").Expression);
            Assert.AreEqual("it.A DESC", new Order(OrderType.Descending, "A").Expression);
            Assert.AreEqual("it.A ASC", new Order(OrderType.ascending, "A").Expression);
            Assert.AreEqual("it.A ASC", new Order(OrderType.Asc, "A").Expression);
        }

        [TestMethod]
        public void ContainsMatchesListedValuesOnly()
        {
            var items = new[] { new News { NewsId = 1 }, new News { NewsId = 2 }, new News { NewsId = 3 } };
            var some = ContainsCriteria.ContainsExpression<News, int>(n => n.NewsId, new[] { 1, 3 }).Compile();
            // An empty list gives a predicate that matches nothing.
            var none = ContainsCriteria.ContainsExpression<News, int>(n => n.NewsId, new int[0]).Compile();
            CollectionAssert.AreEqual(new[] { 1, 3 }, items.Where(some).Select(n => n.NewsId).ToArray());
            Assert.AreEqual(0, items.Count(none));
        }

        [TestMethod]
        public void PagesFollowTheOrderAndTheCriteria()
        {
            var repository = new ProductRepository();
            // Five products in category 77 priced 10, 20, 30, 40 and 50, plus one in category 78
            // that every query must leave out.
            for (var i = 1; i <= 5; i++)
                repository.Add(Seed.NewProduct("page" + i, 77, 10 * i));
            repository.Add(Seed.NewProduct("other", 78, 15));
            repository.SaveChanges();

            var inCategory = new EqualCriteria("CategoryId", 77);
            // By price descending the order is page5, page4, page3, page2, page1, so page 2 of
            // size 2 is page3, page2.
            var page = repository.Find(inCategory, 2, 2, new Order(OrderType.Desc, "SellPrice"));
            CollectionAssert.AreEqual(new[] { "page3", "page2" }, page.Select(p => p.ProductName).ToArray());
            // Page 3 of size 2 by name ascending holds only the fifth item, page5. FindQueryable
            // takes the same arguments as Find.
            var last = repository.FindQueryable(inCategory, 3, 2, new Order(OrderType.ascending, "ProductName"));
            CollectionAssert.AreEqual(new[] { "page5" }, last.Select(p => p.ProductName).ToArray());
            Assert.AreEqual(5, repository.Count(inCategory));
            // 20m matches the price of page2 (10 * 2).
            Assert.AreEqual("page2", repository.Find(inCategory.And(new EqualCriteria("SellPrice", 20m))).Single().ProductName, "a decimal compared as a number");
            // The Between bounds are strings yet compared against prices, so 20 and 30 fall in
            // range and the count is 2. The "other" product at 15 is also in range, but it fails
            // the name match.
            Assert.AreEqual(2, repository.Count(new LikeCriteria("ProductName", "page").And(new BetweenCriteria("SellPrice", "15", "30"))));
        }
    }
}
