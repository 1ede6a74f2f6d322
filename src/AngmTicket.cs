/*
 * Central ticket record that links a supplier, user, company, status and optional priority. It
 * owns its attachments, documents and tracking entries as child collections.
 */
namespace MIROLIX.SGR.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class AngmTicket
    {
        public AngmTicket()
        {
            // Each child collection starts as an empty HashSet, so a new ticket can take children
            // before it is saved.
            this.AngmAttachment = new HashSet<AngmAttachment>();
            this.AngmDocumentTicket = new HashSet<AngmDocumentTicket>();
            this.AngmTracking = new HashSet<AngmTracking>();
        }
    
        public long IdTicket { get; set; }
        public string IdSupplier { get; set; }
        public int IdStatus { get; set; }
        public string IdUser { get; set; }
        public System.DateTime CreatedAt { get; set; }
        public Nullable<System.DateTime> UpdatedAt { get; set; }
        /// <summary>
        /// IdPriority has no navigation property here, so a priority description is found by
        /// matching it against AngmTicketPriority.IdPriority.
        /// </summary>
        public Nullable<int> IdPriority { get; set; }
        public string Description { get; set; }
        public string IdCompany { get; set; }
    
        public virtual ICollection<AngmAttachment> AngmAttachment { get; set; }
        public virtual ICollection<AngmDocumentTicket> AngmDocumentTicket { get; set; }
        public virtual AngmStatus AngmStatus { get; set; }
        public virtual ICollection<AngmTracking> AngmTracking { get; set; }
    }
}
