// Stand-in: EF4 provider for PostgreSQL over Npgsql; no served package does this.
// Hands EF4 the manifest and turns command trees into Npgsql commands.
using System.Data;
using System.Data.Common;
using System.Data.Common.CommandTrees;
using Npgsql;

namespace NpgsqlEF4
{
    public sealed class NpgsqlServices : DbProviderServices
    {
        public static readonly NpgsqlServices Instance = new NpgsqlServices();

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = new NpgsqlCommand();
            command.CommandText = new SqlGenerator(command).Generate(commandTree);
            return CreateCommandDefinition(command);
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new NpgsqlProviderManifest();
        }

        // The token is the server's major version; every version gets the same manifest.
        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            bool closed = connection.State != ConnectionState.Open;
            if (closed)
                connection.Open();
            try { return connection.ServerVersion.Split('.')[0]; }
            finally { if (closed) connection.Close(); }
        }
    }
}
