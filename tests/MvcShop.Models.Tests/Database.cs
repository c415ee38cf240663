using System.Configuration;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace MvcShop.Models.Tests
{
    [TestClass]
    public static class Database
    {
        /// <summary>
        /// Recreates the test database named by the ApplicationServices connection string.
        /// </summary>
        [AssemblyInitialize]
        public static void Create(TestContext context)
        {
            TestDatabase.Recreate(ConfigurationManager.ConnectionStrings["ApplicationServices"].ConnectionString,
                System.IO.Path.GetDirectoryName(new System.Uri(typeof(Database).Assembly.CodeBase).LocalPath));
        }
    }
}
