/*
 * Records one tracking entry for a ticket: a message, a status id, a user and a creation time.
 */
namespace MIROLIX.SGR.Entities
{
    using System;
    
    public partial class AngmTracking
    {
        public long IdTracking { get; set; }
        public long IdTicket { get; set; }
        public string Message { get; set; }
        public int IdStatus { get; set; }
        public string IdUser { get; set; }
        public System.DateTime CreatedAt { get; set; }
    
        public virtual AngmTicket AngmTicket { get; set; }
    }
}
