/*
 * Declares CRUD and execution of reports. Most members take the IKlient and a site id, so each
 * call is scoped by client and site. Results come back as rows of object,
 * RemoteSimpleDatatablesColumn headers, or a ReportCsvExport.
 */
#region

using System.Collections.Generic;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs.Report;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web;

#endregion

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface IReportProvider
{
    ReportDto GetReport(long id, IKlient client, int siteId);
    /// <summary>
    /// Unlike the other write members, this one takes no client or site id.
    /// </summary>
    void AddReport(ReportDto reportDto);
    void UpdateReport(ReportDto reportDto, long id, IKlient client, int siteId);
    void DeleteReport(long id, IKlient client, int siteId);
    List<ReportDto> GetAllReports(IKlient client, int siteId);
    List<string> GetRequiredReportFilters(long reportId, IKlient client, int siteId);
    List<object> GetReportResult(long id, ReportFiltersFields filters, IKlient client, int siteId);
    RemoteSimpleDatatablesColumn[] GetHeadersFromReport(long reportId, ReportFiltersFields filters, IKlient client, int siteId);
    /// <summary>
    /// Takes an IEvrotecHelper instead of a client and site, and its params ids may be passed one
    /// by one.
    /// </summary>
    List<ReportDto> GetReportsForCurrentClient(IEvrotecHelper helper, params long[] reportsIds);
    /// <summary>
    /// keyFilter and valueFilter are optional and default to null.
    /// </summary>
    Dictionary<string, string> GetAllNonSystemReportsDictionary(IKlient requestingClient, int siteId, List<string> keyFilter = null, string valueFilter = null);
    bool CheckIfCurrentUserHasAccessToSystemReports(IKlient client);
    bool CheckIfCurrentClientCanModifyReport(IKlient client, bool isSystem);
    ReportCsvExport ExportReportToCsv(long reportId, ReportFiltersFields filters, IKlient client, int siteId);
}
