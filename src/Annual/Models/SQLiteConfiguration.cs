/*
 * Code-based Entity Framework 6 configuration: it registers the System.Data.SQLite factory and its
 * EF provider services under one invariant name, and it tells EF which factory a connection
 * belongs to.
 */
namespace ProjectPhase1.Models
{
    using System.Data.Common;
    using System.Data.Entity;
    using System.Data.Entity.Core.Common;
    using System.Data.Entity.Infrastructure;
    using System.Data.SQLite;
    using System.Data.SQLite.EF6;

    // LogInEntities on SQLite, as SQL Server can't run here
    public class SQLiteConfiguration : DbConfiguration, IDbProviderFactoryResolver
    {
        public SQLiteConfiguration()
        {
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            SetProviderServices("System.Data.SQLite", (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices)));
            SetProviderFactoryResolver(this);
            // A null initializer means EF never creates or alters the database, so the existing
            // tables must already match the model.
            SetDatabaseInitializer<LogInEntities>(null);
        }

        public DbProviderFactory ResolveProviderFactory(DbConnection connection)
        {
            // Connections other than SQLite fall back to the registered DbProviderFactories
            // lookup.
            return connection is SQLiteConnection ? SQLiteFactory.Instance : DbProviderFactories.GetFactory(connection);
        }
    }
}
