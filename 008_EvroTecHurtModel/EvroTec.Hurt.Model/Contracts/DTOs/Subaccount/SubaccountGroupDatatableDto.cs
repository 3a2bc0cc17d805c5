/*
 * Shows a subaccount group as a table row, with its limit template, acceptance template, author
 * and cost center given by name.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Subaccount
{
    public class SubaccountGroupDatatableDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string LimitTemplateName { get; set; }
        public string AcceptanceTemplateName { get; set; }
        public string AuthorName { get; set; }
        public string CostCenterName { get; set; }
    }
}
