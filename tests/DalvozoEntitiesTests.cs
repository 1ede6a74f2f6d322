/*
 * Each test starts from a new tests.db built from Dalvozo360.sql and holding statuses 1 (Open) and
 * 2 (Closed), because xUnit runs the constructor again for every test. Use gives one piece of work
 * a new context and saves after it, so each step writes to and reads from the database rather than
 * an earlier context's tracked objects. AddTicket builds on Use: it inserts a status-1 ticket with
 * fixed S1/C1/U1 keys and lets the caller attach related rows before the save. The tests then read
 * rows back to check navigation, foreign keys, nullable columns, lookups joined by key, and
 * composite-key link tables.
 */
using System;
using System.Data.Entity.Infrastructure;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using MIROLIX.SGR.Entities;
using Xunit;

// One class, since every test remakes the one database file that App.config names.
public class DalvozoEntitiesTests
{
    public DalvozoEntitiesTests()
    {
        // The file is removed so that the script below creates every table in an empty database.
        File.Delete("tests.db");
        using (var connection = new SQLiteConnection("data source=tests.db").OpenAndReturn())
        using (var command = new SQLiteCommand(File.ReadAllText(AppContext.BaseDirectory + "Dalvozo360.sql"), connection))
            command.ExecuteNonQuery();
        // Every ticket made by AddTicket refers to status 1, and one test moves a ticket to status
        // 2.
        Use(db => db.AngmStatus.AddRange(new[] { new AngmStatus { IdStatus = 1, Description = "Open" }, new AngmStatus { IdStatus = 2, Description = "Closed" } }));
    }

    /// <summary>
    /// Exceptions from SaveChanges reach the caller, which lets Assert.Throws catch a rejected
    /// insert.
    /// </summary>
    static T Use<T>(Func<DalvozoEntities, T> work)
    {
        using var db = new DalvozoEntities();
        var result = work(db);
        db.SaveChanges();
        return result;
    }

    /// <summary>
    /// IdTicket is read after Use has saved, when the database has assigned it.
    /// </summary>
    static long AddTicket(Action<DalvozoEntities, AngmTicket> fill = null) => Use(db =>
    {
        var ticket = db.AngmTicket.Add(new AngmTicket { IdSupplier = "S1", IdCompany = "C1", IdUser = "U1", IdStatus = 1, CreatedAt = DateTime.Now });
        // Rows added by fill are saved in the same SaveChanges as the ticket.
        fill?.Invoke(db, ticket);
        return ticket;
    }).IdTicket;

    [Fact]
    public void TicketStatusLoadsLazilyChangesAndMustExist()
    {
        var id = AddTicket();
        Use(db =>
        {
            var ticket = db.AngmTicket.Find(id);
            // Loading the status lazily also loads its own ticket collection, which includes this
            // ticket.
            Assert.Contains(ticket, ticket.AngmStatus.AngmTicket);
            Assert.Equal("Open", ticket.AngmStatus.Description);
            ticket.IdStatus = 2;
            // Returning the assignment gives Use a value; UpdatedAt is what the next line checks
            // was saved.
            return ticket.UpdatedAt = DateTime.Now;
        });
        Assert.Equal("Closed", Use(db => db.AngmTicket.Single(t => t.IdTicket == id && t.UpdatedAt != null).AngmStatus.Description));
        // Status 9 has no row, so the ticket's insert is rejected on save.
        Assert.Throws<DbUpdateException>(() => AddTicket((db, t) => t.IdStatus = 9));
    }

    [Fact]
    public void AttachmentsHoldBytesOrLocation()
    {
        var id = AddTicket((db, t) =>
        {
            // This attachment has content but no size, so FileSize stays null.
            t.AngmAttachment.Add(new AngmAttachment { FileName = "a", FileContent = new byte[] { 1, 2 }, CreatedAt = DateTime.Now });
            t.AngmAttachment.Add(new AngmAttachment { FileName = "b", URLBlod = "blobs/b", FileSize = 10, CreatedAt = DateTime.Now });
        });
        Use(db =>
        {
            // Sorting by name puts attachment "a" first.
            var files = db.AngmTicket.Find(id).AngmAttachment.OrderBy(a => a.FileName).ToList();
            Assert.Equal(new byte[] { 1, 2 }, files[0].FileContent);
            Assert.Equal((null, "blobs/b", id), (files[0].FileSize, files[1].URLBlod, files[1].AngmTicket.IdTicket));
            return files;
        });
    }

    [Fact]
    public void DocumentsAreTypedWithNullDatesAndTextAmounts()
    {
        var id = AddTicket((db, t) =>
        {
            db.AngmDocumentType.Add(new AngmDocumentType { IdDocumentType = 1, Description = "Purchase order" });
            db.AngmDocumentType.Add(new AngmDocumentType { IdDocumentType = 2, Description = "Invoice" });
            // The amount is text, so "1.200,50" is stored exactly as written.
            t.AngmDocumentTicket.Add(new AngmDocumentTicket { IdDocumentType = 1, Number = 45, FechaOC = DateTime.Today, MontoOC = "1.200,50" });
            // This document has no dates and no amount.
            t.AngmDocumentTicket.Add(new AngmDocumentTicket { IdDocumentType = 2, Number = 7 });
        });
        Use(db =>
        {
            var order = db.AngmDocumentType.Find(1).AngmDocumentTicket.Single();
            // FechaEmision was never set, so HasValue is false.
            Assert.Equal((id, DateTime.Today, false, "1.200,50"), (order.AngmTicket.IdTicket, order.FechaOC.Value, order.FechaEmision.HasValue, order.MontoOC));
            // Assert.Single returns the matching document, which gives Use its value.
            return Assert.Single(db.AngmTicket.Find(id).AngmDocumentTicket, d => d.AngmDocumentType.Description == "Invoice");
        });
    }

    [Fact]
    public void TrackingKeepsItsOwnStatus()
    {
        var id = AddTicket((db, t) =>
        {
            t.IdStatus = 2;
            t.AngmTracking.Add(new AngmTracking { IdStatus = 1, CreatedAt = DateTime.Now });
        });
        // The single tracking row keeps status 1 while the ticket is saved with status 2, giving
        // [1, 2].
        Assert.Equal(new[] { 1, 2 }, Use(db => db.AngmTicket.Find(id).AngmTracking.Select(e => e.IdStatus).Append(db.AngmTicket.Find(id).IdStatus).ToList()));
    }

    [Fact]
    public void LookupsJoinByKey()
    {
        var id = AddTicket((db, t) =>
        {
            t.IdPriority = 3;
            db.AngmTicketPriority.Add(new AngmTicketPriority { IdPriority = 3, PriorityDescription = "High" });
            // The status option is keyed by IdStatus, so this row belongs to status 1.
            db.AngmStatusOption.Add(new AngmStatusOption { IdStatus = 1, icon = "open", color = "green", @class = "badge" });
        });
        // Priority and status option are joined on their key columns, and these values are joined
        // by spaces.
        Assert.Equal("open green badge High", Use(db => (from t in db.AngmTicket
                                                         join o in db.AngmStatusOption on t.IdStatus equals o.IdStatus
                                                         join p in db.AngmTicketPriority on t.IdPriority equals p.IdPriority
                                                         where t.IdTicket == id
                                                         select o.icon + " " + o.color + " " + o.@class + " " + p.PriorityDescription).Single()));
    }

    [Fact]
    public void LinksAreAddedQueriedRemovedAndNotRepeated()
    {
        Use(db =>
        {
            db.Angm_UserSupplier.Add(new Angm_UserSupplier { IdUser = "U1", IdSupplier = "S1" });
            db.Angm_UserSupplier.Add(new Angm_UserSupplier { IdUser = "U1", IdSupplier = "S2" });
            db.Angm_CompanySupplier.Add(new Angm_CompanySupplier { IdCompany = "C1", IdSupplier = "S3" });
            return db.Angm_CompanyUser.Add(new Angm_CompanyUser { IdCompany = "C1", IdUser = "U1" });
        });
        // C1 has one supplier, so going from U1 through its company gives only S3.
        Assert.Equal(new[] { "S3" }, Use(db => (from cu in db.Angm_CompanyUser
                                                 join cs in db.Angm_CompanySupplier on cu.IdCompany equals cs.IdCompany
                                                 where cu.IdUser == "U1"
                                                 select cs.IdSupplier).ToList()));
        // The composite key is given in its declared order, user first and then supplier.
        Use(db => db.Angm_UserSupplier.Remove(db.Angm_UserSupplier.Find("U1", "S1")));
        Assert.Equal(new[] { "S2" }, Use(db => db.Angm_UserSupplier.Where(l => l.IdUser == "U1").Select(l => l.IdSupplier).ToList()));
        // The same company and user pair is already stored, so this insert is rejected.
        Assert.Throws<DbUpdateException>(() => Use(db => db.Angm_CompanyUser.Add(new Angm_CompanyUser { IdCompany = "C1", IdUser = "U1" })));
    }
}
