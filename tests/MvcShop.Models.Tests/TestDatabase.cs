using System.IO;
using Npgsql;

namespace MvcShop.Models.Tests
{
    /// <summary>
    /// Recreates a test database and loads the shipped schema into it, so every run starts from the
    /// root category alone; the schema is read from schemaFolder/Schema. Shared with the web app's tests (MvcShop.MVCTests).
    /// </summary>
    public static class TestDatabase
    {
        public static void Recreate(string connectionString, string schemaFolder)
        {
            var builder = new NpgsqlConnectionStringBuilder(connectionString);
            var name = builder.Database;
            builder.Database = "postgres";
            builder.Pooling = false;
            Execute(builder.ConnectionString, "DROP DATABASE IF EXISTS \"" + name + "\" WITH (FORCE)", "CREATE DATABASE \"" + name + "\"");
            builder.Database = name;
            Execute(builder.ConnectionString, File.ReadAllText(Path.Combine(schemaFolder, "Schema", "LorviZa.sql")));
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
