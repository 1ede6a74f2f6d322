// The library's example host: run from the repository's root on a database made from src/Dalvozo360.sql.
using System;
using System.Linq;
using MIROLIX.SGR.Entities;

// Lookup rows set their int keys themselves, and the ticket below refers to status 1 and priority
// 2 by those numbers.
using (var db = new DalvozoEntities())
{
    db.AngmStatus.Add(new AngmStatus { IdStatus = 1, Description = "Open" });
    db.AngmStatusOption.Add(new AngmStatusOption { IdStatus = 1, icon = "folder-open", color = "green" });
    db.AngmTicketPriority.Add(new AngmTicketPriority { IdPriority = 2, PriorityDescription = "High" });
    db.AngmDocumentType.Add(new AngmDocumentType { IdDocumentType = 1, Description = "Purchase order" });
    // IdTicket is left unset; the database assigns it when the ticket is saved.
    var ticket = db.AngmTicket.Add(new AngmTicket { IdSupplier = "S1", IdCompany = "C1", IdUser = "U1", IdStatus = 1, IdPriority = 2, Description = "Late delivery", CreatedAt = DateTime.Now });
    // Rows added through the ticket's collections need no ticket key here; it is filled in from
    // the saved ticket.
    ticket.AngmAttachment.Add(new AngmAttachment { FileName = "note.txt", FileContent = new byte[] { 104, 105 }, FileSize = 2, CreatedAt = DateTime.Now });
    ticket.AngmDocumentTicket.Add(new AngmDocumentTicket { IdDocumentType = 1, Number = 4500, MontoOC = "1200.50", FechaOC = DateTime.Today });
    ticket.AngmTracking.Add(new AngmTracking { IdStatus = 1, Message = "Ticket opened", IdUser = "U1", CreatedAt = DateTime.Now });
    db.Angm_UserSupplier.Add(new Angm_UserSupplier { IdUser = "U1", IdSupplier = "S1" });
    // One SaveChanges inserts the lookups, the ticket, its child rows and the link row together.
    db.SaveChanges();
}
// A second context reads everything back from the database instead of reusing the objects tracked
// above.
using (var db = new DalvozoEntities())
{
    var ticket = db.AngmTicket.First();
    // AngmStatusOption is keyed by IdStatus, so a ticket's display option is found with its status
    // number.
    var option = db.AngmStatusOption.Find(ticket.IdStatus);
    // The status description comes through the navigation property, but the priority is looked up
    // by key with Find.
    Console.WriteLine($"Ticket {ticket.IdTicket}: {ticket.Description}, status {ticket.AngmStatus.Description} ({option.icon}, {option.color}), priority {db.AngmTicketPriority.Find(ticket.IdPriority).PriorityDescription}");
    foreach (var a in ticket.AngmAttachment) Console.WriteLine($"  attachment {a.FileName}, {a.FileSize} bytes");
    foreach (var d in ticket.AngmDocumentTicket) Console.WriteLine($"  {d.AngmDocumentType.Description} {d.Number}, {d.MontoOC}, {d.FechaOC:d}");
    foreach (var t in ticket.AngmTracking) Console.WriteLine($"  tracking: {t.Message} (status {t.IdStatus})");
    // Prints the supplier keys linked to U1, which here is only S1.
    Console.WriteLine("Suppliers of U1: " + string.Join(", ", db.Angm_UserSupplier.Where(l => l.IdUser == "U1").Select(l => l.IdSupplier)));
}
