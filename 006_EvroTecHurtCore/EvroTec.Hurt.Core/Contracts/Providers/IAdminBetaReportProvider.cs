/*
 * Contract for admin reports: a filtered, ordered report table and a single ReportDto fetched by
 * id, both calls taking a requesting client and a siteId.
 */
using EvroTec.Hurt.Model.AdminBeta.Report;
using EvroTec.Hurt.Model.Contracts.DTOs.Report;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface IAdminBetaReportProvider
{
    AdminBetaObjectTable<AdminBetaReportTableModel> GetFilteredAndOrderedReportAdminTable(
        AdminBetaReportTableFilter tableFilterModel, IKlient client, int siteId);

    ReportDto GetReport(long id, IKlient client, int siteId);
}
