using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.Contracts.Providers.Site;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.Managers;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Exceptions;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model48.Dependency;
using System;
using System.Linq;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s57_011 : ISkryptAktualizujacy
    {
        private readonly IReportProvider _reportProvider =
            Resolver.Resolve<IReportProvider>();
        private readonly IClientManager _clientManager = Resolver.Resolve<IClientManager>();
        private readonly ISiteProvider _siteProvider = Resolver.Resolve<ISiteProvider>();
        private static string StartDatePhrase = @"{{StartDate}}";
        private static string EndDatePhrase = @"{{EndDate}}";

        private static string StartDatePhraseWithApostrophes = "'"+ StartDatePhrase+ "'";
        private static string EndDatePhraseWithDotsApostrophes = "'" + EndDatePhrase + "'";


        public void Uruchom(IQueryWrapper dbContext)
        {
            UpdateReports();
        }


        private void UpdateReports()
        {
            IKlient superAdministrator = GetSuperAdministrator();
            var siteId = _siteProvider.GetFirstSiteId();
            var reports = _reportProvider.GetAllReports(superAdministrator, siteId);
            // Taken as an array so the loop works on a fixed set of reports while they are being
            // updated inside it.
            var reportsAsArray = reports.ToArray();
            foreach (var report in reportsAsArray)
            {
                // True when the query uses {{StartDate}} but never in its quoted form. A query
                // that already holds '{{StartDate}}' anywhere is left alone, so a second run
                // changes nothing.
                var first = !report.SqlQuery.Contains(StartDatePhraseWithApostrophes) &&
                            report.SqlQuery.Contains(StartDatePhrase);

                var second = !report.SqlQuery.Contains(EndDatePhraseWithDotsApostrophes) &&
                             report.SqlQuery.Contains(EndDatePhrase);

                if (first || second)
                {
                    // Replace quotes every occurrence, e.g. = {{StartDate}} becomes =
                    // '{{StartDate}}'.
                    if (first)
                        report.SqlQuery = report.SqlQuery.Replace(StartDatePhrase, StartDatePhraseWithApostrophes);
                    if (second)
                    {
                        report.SqlQuery = report.SqlQuery.Replace(EndDatePhrase, EndDatePhraseWithDotsApostrophes);
                    }
                    // Only reports whose query changed are saved.
                    _reportProvider.UpdateReport(report, report.Id, superAdministrator, siteId);
                }
            }

        }

        /// <summary>
        /// Adds the Admin role to the client from SztucznyAdministrator; that client is then used
        /// for both reading and saving reports.
        /// </summary>
        private IKlient GetSuperAdministrator()
        {
            IKlient client = _clientManager.SztucznyAdministrator();
            client.Role.Add(RoleType.Admin);
            return client;
        }
    }
}
