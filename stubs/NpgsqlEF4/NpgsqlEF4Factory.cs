// Stand-in: EF4 provider for PostgreSQL over Npgsql; no served package does this.
// The provider factory registered under the invariant name "NpgsqlEF4".
using System;
using System.Data.Common;
using Npgsql;

namespace NpgsqlEF4
{
    public sealed class NpgsqlEF4Factory : DbProviderFactory, IServiceProvider
    {
        public static readonly NpgsqlEF4Factory Instance = new NpgsqlEF4Factory();

        static NpgsqlEF4Factory()
        {
            // Mono's System.Data.Entity lacks its embedded schema files; EntityFramework.dll holds the same names.
            AppDomain.CurrentDomain.ResourceResolve += (sender, args) =>
                args.Name.StartsWith("System.Data.Resources.") && args.Name.EndsWith(".xsd")
                    ? typeof(System.Data.Entity.DbContext).Assembly : null;
        }

        public override DbConnection CreateConnection() { return new NpgsqlConnection(); }
        public override DbCommand CreateCommand() { return new NpgsqlCommand(); }
        public override DbParameter CreateParameter() { return new NpgsqlParameter(); }
        public override DbConnectionStringBuilder CreateConnectionStringBuilder() { return new NpgsqlConnectionStringBuilder(); }

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(DbProviderServices) ? NpgsqlServices.Instance : null;
        }
    }
}
