/*
 * Registers System.Data.SQLite with Entity Framework 6 under one invariant name, giving EF both
 * the ADO.NET factory and the EF6 provider services.
 */
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.SQLite;
using System.Data.SQLite.EF6;

namespace MvcApplication2.Models
{
    // Registers the SQLite provider in code: .NET 10 has no machine.config.
    public class Database1Configuration : DbConfiguration
    {
        public Database1Configuration()
        {
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            // The provider services come from the EF6 factory's service lookup, cast to the type
            // EF expects.
            SetProviderServices("System.Data.SQLite", (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices)));
        }
    }
}
