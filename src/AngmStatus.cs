/*
 * Lookup entry for a ticket status, listing the tickets that carry that status.
 */
namespace MIROLIX.SGR.Entities
{
    using System.Collections.Generic;
    
    public partial class AngmStatus
    {
        public AngmStatus()
        {
            // An empty set keeps the collection non-null on new instances.
            this.AngmTicket = new HashSet<AngmTicket>();
        }
    
        public int IdStatus { get; set; }
        public string Description { get; set; }
    
        public virtual ICollection<AngmTicket> AngmTicket { get; set; }
    }
}
