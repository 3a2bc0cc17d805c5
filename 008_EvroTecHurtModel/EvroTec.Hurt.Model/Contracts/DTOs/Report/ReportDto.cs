/*
 * Describes a stored report: its name, SQL query text, active and system flags, and whether the
 * current user may modify it. Per-client visibility comes through the two visibility interfaces.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Visibility;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Interfaces.Visibility;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Report
{
    public class ReportDto : IObiektWidocznyDlaOkreslonychKlientow, IObjectVisibleForClientsVisibilityId
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string SqlQuery { get; set; }
        public bool Active { get; set; }
        public long? WidocznoscId { get; set; }
        public bool IsSystem { get; set; }
        public VisibilityDto Widocznosc { get; set; }
        public bool CanBeModifiedByCurrentUser { get; set; }
    }
}
