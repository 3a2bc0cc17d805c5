/*
 * Reads and edits the Raport table with raw SQL on the injected IDaneDostep's DbORM connection.
 * GetAllReports maps columns onto ReportDto through SQL aliases. UpdateReport writes edited fields
 * back by Id. Neither method uses its client or siteId argument. Every other IReportProvider
 * member throws, so only listing and updating work here.
 */
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Contracts.DTOs.Report;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web;
using EvroTec.Hurt.Model;
using ServiceStack.OrmLite;
using System.Collections.Generic;
using System.Linq;
using System;

namespace EvroTec.Hurt.Core.Providers
{
    /// <summary>
    /// Raporty SQL platformy (tabela Raport).
    /// </summary>
    public class ReportProvider : IReportProvider
    {
        private readonly IDaneDostep daneDostep;

        public ReportProvider(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        /// <summary> Wszystkie raporty (klient i strona nie zawężają listy: woła ją skrypt jako administrator). </summary>
        public List<ReportDto> GetAllReports(IKlient client, int siteId)
        {
            // The aliases rename the Polish columns to ReportDto property names, for example Nazwa
            // AS Name and Systemowy AS IsSystem, so the ORM can fill the DTO by name. The query
            // has no WHERE and no ORDER BY, so row order depends on the database.
            return daneDostep.DbORM.SqlList<ReportDto>("SELECT Id, Nazwa AS Name, ZapytanieSql AS SqlQuery, Aktywny AS Active, Systemowy AS IsSystem FROM Raport");
        }

        public void UpdateReport(ReportDto reportDto, long id, IKlient client, int siteId)
        {
            // Only Nazwa, ZapytanieSql and Aktywny are written, so the Systemowy flag cannot be
            // changed through this method. The anonymous object's members bind to @Name,
            // @SqlQuery, @Active and @id. An id with no matching row updates nothing and raises no
            // error.
            daneDostep.DbORM.ExecuteNonQuery("UPDATE Raport SET Nazwa = @Name, ZapytanieSql = @SqlQuery, Aktywny = @Active WHERE Id = @id",
                new { reportDto.Name, reportDto.SqlQuery, reportDto.Active, id });
        }

        #region Niewołane przez zadania tego wydania

        /// <summary>
        /// These are explicit interface implementations, reachable only through IReportProvider,
        /// and each one throws NotSupportedException when called.
        /// </summary>
        ReportDto IReportProvider.GetReport(long id, IKlient client, int siteId) => throw new NotSupportedException();
        void IReportProvider.AddReport(ReportDto reportDto) => throw new NotSupportedException();
        void IReportProvider.DeleteReport(long id, IKlient client, int siteId) => throw new NotSupportedException();
        List<string> IReportProvider.GetRequiredReportFilters(long reportId, IKlient client, int siteId) => throw new NotSupportedException();
        List<object> IReportProvider.GetReportResult(long id, ReportFiltersFields filters, IKlient client, int siteId) => throw new NotSupportedException();
        RemoteSimpleDatatablesColumn[] IReportProvider.GetHeadersFromReport(long reportId, ReportFiltersFields filters, IKlient client, int siteId) => throw new NotSupportedException();
        List<ReportDto> IReportProvider.GetReportsForCurrentClient(IEvrotecHelper helper, params long[] reportsIds) => throw new NotSupportedException();
        Dictionary<string, string> IReportProvider.GetAllNonSystemReportsDictionary(IKlient requestingClient, int siteId, List<string> keyFilter, string valueFilter) => throw new NotSupportedException();
        bool IReportProvider.CheckIfCurrentUserHasAccessToSystemReports(IKlient client) => throw new NotSupportedException();
        bool IReportProvider.CheckIfCurrentClientCanModifyReport(IKlient client, bool isSystem) => throw new NotSupportedException();
        ReportCsvExport IReportProvider.ExportReportToCsv(long reportId, ReportFiltersFields filters, IKlient client, int siteId) => throw new NotSupportedException();

        #endregion
    }
}
