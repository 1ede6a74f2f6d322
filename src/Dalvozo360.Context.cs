/*
 * Entity Framework context for a database-first model, with one DbSet per entity for querying and
 * saving. Its connection string is read from configuration by name.
 */
namespace MIROLIX.SGR.Entities
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public partial class DalvozoEntities : DbContext
    {
        /// <summary>
        /// The connection string is read by name from the application config file, so every host
        /// project must define an entry called DalvozoEntities.
        /// </summary>
        public DalvozoEntities()
            : base("name=DalvozoEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Entity Framework calls this only when it builds the model by code-first conventions.
            // Throwing makes that case fail at once, so the connection string must point to the
            // database-first model metadata.
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<Angm_UserSupplier> Angm_UserSupplier { get; set; }
        public virtual DbSet<Angm_CompanySupplier> Angm_CompanySupplier { get; set; }
        public virtual DbSet<Angm_CompanyUser> Angm_CompanyUser { get; set; }
        public virtual DbSet<AngmDocumentTicket> AngmDocumentTicket { get; set; }
        public virtual DbSet<AngmDocumentType> AngmDocumentType { get; set; }
        public virtual DbSet<AngmStatus> AngmStatus { get; set; }
        public virtual DbSet<AngmTracking> AngmTracking { get; set; }
        public virtual DbSet<AngmAttachment> AngmAttachment { get; set; }
        /// <summary>
        /// AngmStatusOption, AngmTicketPriority and the three Angm_ pairing sets have no navigation
        /// properties, so queries must join them to tickets by matching ids.
        /// </summary>
        public virtual DbSet<AngmStatusOption> AngmStatusOption { get; set; }
        public virtual DbSet<AngmTicketPriority> AngmTicketPriority { get; set; }
        public virtual DbSet<AngmTicket> AngmTicket { get; set; }
    }
}
