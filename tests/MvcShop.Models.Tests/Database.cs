using System.Configuration;
using System.IO;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Npgsql;

namespace MvcShop.Models.Tests
{
    [TestClass]
    public static class Database
    {
        /// <summary>
        /// Recreates the test database named by the ApplicationServices connection string and loads
        /// the shipped schema into it, so every run starts from the root category alone.
        /// </summary>
        [AssemblyInitialize]
        public static void Create(TestContext context)
        {
            var builder = new NpgsqlConnectionStringBuilder(ConfigurationManager.ConnectionStrings["ApplicationServices"].ConnectionString);
            var name = builder.Database;
            builder.Database = "postgres";
            builder.Pooling = false;
            Execute(builder.ConnectionString, "DROP DATABASE IF EXISTS \"" + name + "\" WITH (FORCE)", "CREATE DATABASE \"" + name + "\"");
            builder.Database = name;
            var bin = Path.GetDirectoryName(new System.Uri(typeof(Database).Assembly.CodeBase).LocalPath);
            var schema = File.ReadAllText(Path.Combine(bin, "Schema", "LorviZa.sql"));
            Execute(builder.ConnectionString, schema);
        }

        private static void Execute(string connectionString, params string[] statements)
        {
            using (var connection = new NpgsqlConnection(connectionString))
            {
                connection.Open();
                foreach (var sql in statements)
                    using (var command = new NpgsqlCommand(sql, connection))
                        command.ExecuteNonQuery();
            }
        }
    }
}
