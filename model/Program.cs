// Writes the database-first mapping of the entity classes (Dalvozo360.csdl, .ssdl, .msl) into the
// folder given; the library's build runs it and embeds the three files.
using System.IO;
using System.Linq;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Data.SQLite.EF6;
using System.Xml.Linq;
using MIROLIX.SGR.Entities;
using static System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption;

DbConfiguration.SetConfiguration(new GeneratorConfiguration());
var builder = new DbModelBuilder();
builder.Conventions.Remove<PluralizingTableNameConvention>();
builder.Entity<AngmAttachment>().HasKey(e => e.IdAttachment);
builder.Entity<AngmDocumentTicket>().HasKey(e => e.IdDocumentTicket);
builder.Entity<AngmTicket>().HasKey(e => e.IdTicket);
builder.Entity<AngmTracking>().HasKey(e => e.IdTracking);
builder.Entity<AngmDocumentType>().HasKey(e => e.IdDocumentType);
builder.Entity<AngmStatus>().HasKey(e => e.IdStatus);
builder.Entity<AngmStatusOption>().HasKey(e => e.IdStatus);
builder.Entity<AngmTicketPriority>().HasKey(e => e.IdPriority);
// The long keys are numbered by the store; the int lookup keys are given by the caller.
builder.Properties<int>().Configure(p => p.HasDatabaseGeneratedOption(None));
builder.Entity<Angm_CompanySupplier>().HasKey(e => new { e.IdCompany, e.IdSupplier });
builder.Entity<Angm_CompanyUser>().HasKey(e => new { e.IdCompany, e.IdUser });
builder.Entity<Angm_UserSupplier>().HasKey(e => new { e.IdUser, e.IdSupplier });
var edmx = new XDocument();
using (var writer = edmx.CreateWriter())
    EdmxWriter.WriteEdmx(builder.Build(new DbProviderInfo("System.Data.SQLite.EF6", "ISO8601")), writer);
// The generator's own annotations (ClrType naming this assembly, UseClrTypes) would hide the library's classes.
edmx.Descendants().Attributes().Where(a => a.Name.NamespaceName.EndsWith("customannotation")).Remove();
foreach (var (part, extension) in new[] { ("ConceptualModels", "csdl"), ("StorageModels", "ssdl"), ("Mappings", "msl") })
    edmx.Descendants().First(e => e.Name.LocalName == part).Elements().First().Save(Path.Combine(args[0], "Dalvozo360." + extension));

// Registers only the EF6 factory and services: SQLiteFactory.Instance would load the native library.
class GeneratorConfiguration : DbConfiguration
{
    public GeneratorConfiguration()
    {
        SetProviderFactory("System.Data.SQLite.EF6", SQLiteProviderFactory.Instance);
        SetProviderServices("System.Data.SQLite.EF6", (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices)));
    }
}
