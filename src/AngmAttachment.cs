/*
 * Holds one file attached to a ticket: its raw bytes, optional size, container name, content type
 * and upload details. IdTicket and the AngmTicket navigation property tie it to its owning ticket.
 */
namespace MIROLIX.SGR.Entities
{
    using System;
    
    public partial class AngmAttachment
    {
        public long IdAttachment { get; set; }
        public long IdTicket { get; set; }
        public string ContainerName { get; set; }
        public string FileName { get; set; }
        public byte[] FileContent { get; set; }
        /// <summary>
        /// FileSize is nullable, so a size may be missing even when FileContent is set.
        /// </summary>
        public Nullable<long> FileSize { get; set; }
        public string URLBlod { get; set; }
        public string ContentType { get; set; }
        public string Description { get; set; }
        public System.DateTime CreatedAt { get; set; }
        public string UserUpload { get; set; }
    
        public virtual AngmTicket AngmTicket { get; set; }
    }
}
