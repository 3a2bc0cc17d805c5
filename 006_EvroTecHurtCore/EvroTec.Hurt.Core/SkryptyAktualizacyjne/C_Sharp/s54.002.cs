/*
 * Adds the "Client sales target" system report, but only when GetReportsByName finds nothing under
 * that name, so existing reports with that name stay untouched.
 */
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Model.Contracts.DTOs.Report;
using EvroTec.Hurt.Model.Extensions;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s54_002 : ISkryptAktualizujacy
    {
        public void Uruchom(IQueryWrapper dbContext)
        {
            var reportProvider = Model.Dependency.Resolver.Resolve<Contracts.Providers.IReportProvider>();
            // Clients whose Role contains Administrator, or Pracownik with WidziWszystkich = 1,
            // get the whole vClientSalesTargetReport view. If the IF subquery finds no row, its
            // NULL is not equal to 1, so the ELSE branch runs. That branch returns the caller's
            // own rows, plus, for Pracownik roles, rows of active clients the caller serves as
            // OpiekunId, DrugiOpiekunId, PrzedstawicielId or KlientNadrzednyId. The leading
            // semicolon ends the previous statement, which WITH requires.
            var dto = new ReportDto()
            {
                Active = true,
                IsSystem = true,
                MaxRowsCount = 10000,
                Name = "Client sales target",
                SqlQuery = "IF((SELECT 1 FROM dbo.Klient WHERE Id={{CurrentCustomerId}} AND (Role LIKE '%Administrator%' OR (Role LIKE '%Pracownik%' AND WidziWszystkich = 1)))=1)\r\n                    SELECT * FROM vClientSalesTargetReport  \r\n                    ELSE  \r\n                    BEGIN  \r\n                    ;WITH RaportsClients AS ( SELECT DISTINCT Id FROM dbo.Klient WHERE Id IN (SELECT ClientId FROM vClientSalesTargetReport) AND Aktywny = 1 AND (OpiekunId = {{CurrentCustomerId}} OR DrugiOpiekunId = {{CurrentCustomerId}} OR PrzedstawicielId = {{CurrentCustomerId}} OR KlientNadrzednyId = {{CurrentCustomerId}}))  \r\n                    SELECT * FROM vClientSalesTargetReport raport WHERE ClientId = {{CurrentCustomerId}} OR ((SELECT Role FROM dbo.Klient WHERE Id = {{CurrentCustomerId}}) LIKE '%Pracownik%' AND raport.ClientId IN (SELECT * FROM RaportsClients))  \r\n                    END"
            };

            var reports = reportProvider.GetReportsByName(dto.Name);

            // A null or empty lookup result counts as no existing report, so the DTO is added.
            if (reports.IsNullOrEmpty())
            {
                reportProvider.AddReport(dto);
            }
        }
    }
}
