// Stand-in for an EF6 store provider for SQLite, which NuGet does not serve here: EF's own
// SQL Server provider writes the SQL, the few T-SQL forms that SQLite lacks are rewritten,
// and Mono.Data.Sqlite runs it. DbConfiguration registers it for the context's assembly.
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.SqlServer;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Coffee_Hub.Stubs
{
    public class SqliteConfiguration : DbConfiguration
    {
        public SqliteConfiguration()
        {
            SetProviderServices("Mono.Data.Sqlite", new SqliteProviderServices());
        }
    }

    public class SqliteProviderServices : DbProviderServices
    {
        private static DbProviderServices SqlServer
        {
            get { return SqlProviderServices.Instance; }
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest manifest, DbCommandTree tree)
        {
            DbCommand sql = SqlServer.CreateCommandDefinition(tree).CreateCommand();
            var command = new SqliteCommand(ToSqlite(sql.CommandText));
            foreach (DbParameter p in sql.Parameters)
            {
                command.Parameters.Add(new SqliteParameter(p.ParameterName, p.DbType) { Value = p.Value });
            }
            return CreateCommandDefinition(command);
        }

        private static string ToSqlite(string text)
        {
            text = text.Replace("INSERT [", "INSERT INTO [").Replace("@@ROWCOUNT > 0", "changes() > 0")
                .Replace("scope_identity()", "last_insert_rowid()");
            if (text.StartsWith("INSERT"))
            {
                text = text.Replace("\nSELECT", ";\nSELECT");
            }
            return Regex.Replace(text, @"^SELECT TOP \((\d+)\) (.*)$", "SELECT $2 LIMIT $1", RegexOptions.Singleline);
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return "2008";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return SqlServer.GetProviderManifest("2008");
        }
    }
}
