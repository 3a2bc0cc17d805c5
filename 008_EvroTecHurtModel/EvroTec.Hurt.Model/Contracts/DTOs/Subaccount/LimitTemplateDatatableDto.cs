/*
 * Shows a limit template as a table row, with the organisation, threshold and document types held
 * as display strings.
 */
using System;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Subaccount
{
    public class LimitTemplateDatatableDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public decimal? OrderValue { get; set; }
        public int MonthsCount { get; set; }
        public DateTime? ValidFrom { get; set; }
        public string OrganisationName { get; set; }
        public string LimitThreshold { get; set; }
        public string DocumentTypesForLimit { get; set; }
    }
}
