/*
 * Describes one document linked to a ticket, with its type, number, description, optional dates
 * and amount fields. IdDocumentType and IdTicket match the AngmDocumentType and AngmTicket
 * navigation properties.
 */
namespace MIROLIX.SGR.Entities
{
    using System;
    
    public partial class AngmDocumentTicket
    {
        public long IdDocumentTicket { get; set; }
        public long IdTicket { get; set; }
        public int IdDocumentType { get; set; }
        public long Number { get; set; }
        public string InvoicingType { get; set; }
        public string Description { get; set; }
        public string NDocument { get; set; }
        /// <summary>
        /// Each date field here is nullable, so a document can be saved with none of them set.
        /// </summary>
        public Nullable<System.DateTime> FechaOC { get; set; }
        public Nullable<System.DateTime> FechaEntrega { get; set; }
        /// <summary>
        /// Amount and tax fields are held as strings, so callers must parse them before any
        /// arithmetic or numeric comparison.
        /// </summary>
        public string MontoOC { get; set; }
        public string MontoRecepcionado { get; set; }
        public Nullable<System.DateTime> FechaRecepcion { get; set; }
        public Nullable<System.DateTime> FechaEmision { get; set; }
        public Nullable<System.DateTime> FechaVencimiento { get; set; }
        public string MontoAfecto { get; set; }
        public string MontoExento { get; set; }
        public string IVA { get; set; }
        public string OtrosImpuestos { get; set; }
        public string MontoTotal { get; set; }
    
        public virtual AngmDocumentType AngmDocumentType { get; set; }
        public virtual AngmTicket AngmTicket { get; set; }
    }
}
