/*
 * Pairs a company id with a user id, with no other columns or navigation properties.
 */
namespace MIROLIX.SGR.Entities
{
    public partial class Angm_CompanyUser
    {
        public string IdCompany { get; set; }
        public string IdUser { get; set; }
    }
}
