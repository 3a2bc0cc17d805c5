/*
 * Adds three API-call statistics reports built on StatystykaWywolaniaApi. Each one is added only
 * when GetReportsByName returns nothing for its name, so existing reports with those names stay as
 * they are. Unlike s51_001, no reports are deleted here. Dates are compared after CONVERT to date,
 * so the StartDate and EndDate days count in full whatever their time part.
 */
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Model.Contracts.DTOs.Report;
using EvroTec.Hurt.Model.Extensions;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s54_001 : ISkryptAktualizujacy
    {
        public void Uruchom(IQueryWrapper dbContext)
        {
            var reportProvider = Model.Dependency.Resolver.Resolve<Contracts.Providers.IReportProvider>();
            var reportDtos = new List<ReportDto>()
            {
                new ReportDto()
                {
                    // Lists hourly rows for the clients in {{ClientIds}} and shows each hour's end
                    // as DataOdGodziny plus one hour. Example: a row starting at 14:00 shows 15:00
                    // as DataDoGodziny.
                    Active = true,
                    IsSystem = true,
                    MaxRowsCount = 10000,
                    Name = "All API calls",
                    SqlQuery = "SELECT SWA.MetodaHttp,SWA.AdresMetodyApi,SWA.KlientEmail,SWA.KlientId,SWA.IloscWywolan,SWA.DataOdGodziny,DATEADD(HOUR,1,SWA.DataOdGodziny) as DataDoGodziny FROM [dbo].[StatystykaWywolaniaApi] SWA WHERE KlientId IN ({{ClientIds}}) AND CONVERT(date, DataOdGodziny) >= CONVERT(date, {{StartDate}}) AND CONVERT(date, DataOdGodziny) <= CONVERT(date, {{EndDate}})"
                },
                new ReportDto()
                {
                    Active = true,
                    IsSystem = true,
                    MaxRowsCount = 10000,
                    Name = "Daily API calls",
                    SqlQuery = "SELECT SWA.MetodaHttp,SWA.AdresMetodyApi,SWA.KlientEmail,SWA.KlientId,SUM(SWA.IloscWywolan) IloscWywolan,CONVERT (date,DataOdGodziny) as DataWywolania FROM [dbo].[StatystykaWywolaniaApi] SWA WHERE KlientId IN ({{ClientIds}}) AND CONVERT(date, DataOdGodziny) >= CONVERT(date, {{StartDate}}) AND CONVERT(date, DataOdGodziny) <= CONVERT(date, {{EndDate}}) GROUP BY MetodaHttp, AdresMetodyApi, KlientEmail,KlientId, CONVERT (date,DataOdGodziny)",
                },
                new ReportDto()
                {
                    Active = true,
                    IsSystem = true,
                    MaxRowsCount = 10000,
                    Name = "API calls grouped by API Endpoint URL",
                    SqlQuery = "SELECT SWA.MetodaHttp,SWA.AdresMetodyApi,SUM(SWA.IloscWywolan) IloscWywolan,CONVERT (date,DataOdGodziny) as DataWywolania FROM [dbo].[StatystykaWywolaniaApi] SWA WHERE CONVERT(date, DataOdGodziny) >= CONVERT(date, {{StartDate}}) AND CONVERT(date, DataOdGodziny) <= CONVERT(date, {{EndDate}}) GROUP BY MetodaHttp, AdresMetodyApi, CONVERT (date,DataOdGodziny)",
                },
            };

            // The name check runs separately for each DTO, so one report that already exists does
            // not stop the others from being added.
            foreach (var reportDto in reportDtos)
            {
                var reports = reportProvider.GetReportsByName(reportDto.Name);

                // A null or empty result from the lookup means no report has this name yet, so the
                // DTO is added.
                if (reports.IsNullOrEmpty())
                {
                    reportProvider.AddReport(reportDto);
                }
            }
        }
    }
}
