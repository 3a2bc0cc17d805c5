/*
 * Defines a subaccount group within an organisation: its cost center ids, plus an optional limit
 * template, acceptance template and acceptance template for exceeded limits.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Subaccount
{
    public class SubaccountGroupDto
    {
        public int Id { get; set; }
        public long OrganisationId { get; set; }
        public string Name { get; set; }
        public int[] CostCenterIds { get; set; }
        public int? LimitTemplateId { get; set; }
        public int? AcceptanceTemplateId { get; set; }
        public int? AcceptanceTemplateForExceededLimitId { get; set; }
    }
}
