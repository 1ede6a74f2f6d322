/*
 * Lookup that pairs a priority id with its description text.
 */
namespace MIROLIX.SGR.Entities
{
    public partial class AngmTicketPriority
    {
        public int IdPriority { get; set; }
        public string PriorityDescription { get; set; }
    }
}
