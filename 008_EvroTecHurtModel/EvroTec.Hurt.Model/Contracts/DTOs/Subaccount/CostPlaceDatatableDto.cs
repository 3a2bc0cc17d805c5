/*
 * Flattens a cost center into a table row; the constructor copies id and name and leaves
 * OrganisationName to be set afterwards.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Subaccount
{
    public class CostPlaceDatatableDto
    {
        public CostPlaceDatatableDto(CostCenterDto costCenter)
        {
            Id = costCenter.Id;
            Name = costCenter.Name;
        }
        public int Id { get; set; }
        public string Name { get; set; }
        public string OrganisationName { get; set; }
    }
}
