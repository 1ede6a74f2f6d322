/*
 * Display icon, color and class for one status id.
 */
namespace MIROLIX.SGR.Entities
{
    public partial class AngmStatusOption
    {
        public int IdStatus { get; set; }
        public string icon { get; set; }
        public string color { get; set; }
        /// <summary>
        /// The @ prefix lets the C# keyword class serve as the property name.
        /// </summary>
        public string @class { get; set; }
    }
}
