/*
 * Lookup entry for a document type that exposes every document of that type through a collection.
 */
namespace MIROLIX.SGR.Entities
{
    using System.Collections.Generic;
    
    public partial class AngmDocumentType
    {
        public AngmDocumentType()
        {
            // Starting with an empty set lets callers add documents to a new instance without a
            // null check.
            this.AngmDocumentTicket = new HashSet<AngmDocumentTicket>();
        }
    
        public int IdDocumentType { get; set; }
        public string Description { get; set; }
    
        public virtual ICollection<AngmDocumentTicket> AngmDocumentTicket { get; set; }
    }
}
