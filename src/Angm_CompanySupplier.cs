/*
 * Pairs a company id with a supplier id, with no other columns or navigation properties.
 */
namespace MIROLIX.SGR.Entities
{
    public partial class Angm_CompanySupplier
    {
        public string IdCompany { get; set; }
        public string IdSupplier { get; set; }
    }
}
