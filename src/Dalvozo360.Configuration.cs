namespace MIROLIX.SGR.Entities
{
    using System.Data.Entity;
    using System.Data.Entity.Core.Common;
    using System.Data.SQLite;
    using System.Data.SQLite.EF6;

    /// <summary>
    /// .NET keeps no machine-wide list of ADO.NET providers, so the SQLite factories and provider
    /// services are registered here; Entity Framework finds this class beside the context.
    /// </summary>
    public class DalvozoConfiguration : DbConfiguration
    {
        public DalvozoConfiguration()
        {
            var services = (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices));
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            SetProviderFactory("System.Data.SQLite.EF6", SQLiteProviderFactory.Instance);
            SetProviderServices("System.Data.SQLite", services);
            SetProviderServices("System.Data.SQLite.EF6", services);
        }
    }
}
