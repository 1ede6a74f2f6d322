/*
 * Pairs a user id with a supplier id, with no other columns or navigation properties.
 */
namespace MIROLIX.SGR.Entities
{
    public partial class Angm_UserSupplier
    {
        public string IdUser { get; set; }
        public string IdSupplier { get; set; }
    }
}
