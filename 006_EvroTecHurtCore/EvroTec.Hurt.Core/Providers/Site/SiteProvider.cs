/*
 * Gives access to the Strona table through the injected IDaneDostep. GetFirstSiteId is the only
 * working member: one scalar query returns the lowest site Id. Every other ISiteProvider member
 * throws, so adding, reading, counting and redirecting sites are not available here.
 */
using EvroTec.Hurt.Core.Contracts.Providers.Site;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Model.Contracts.DTOs.Site;
using ServiceStack.OrmLite;
using System.Collections.Generic;
using System.Linq;
using System;

namespace EvroTec.Hurt.Core.Providers.Site
{
    /// <summary>
    /// Strony (witryny) platformy (tabela Strona).
    /// </summary>
    public class SiteProvider : ISiteProvider
    {
        private readonly IDaneDostep daneDostep;

        public SiteProvider(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        /// <summary> Id pierwszej strony (najmniejsze); 0, gdy nie ma żadnej. </summary>
        public int GetFirstSiteId()
        {
            // MIN over an empty table returns NULL, and COALESCE turns that into 0, so callers can
            // test for 0 instead of handling null. For example, with sites 4 and 9 the result is
            // 4.
            return daneDostep.DbORM.SqlScalar<int>("SELECT COALESCE(MIN(Id), 0) FROM Strona");
        }

        #region Niewołane przez zadania tego wydania

        /// <summary>
        /// These are explicit interface implementations, reachable only through ISiteProvider, and
        /// each one throws NotSupportedException.
        /// </summary>
        int ISiteProvider.AddSite(SiteDto site) => throw new NotSupportedException();
        bool ISiteProvider.HasAnySite() => throw new NotSupportedException();
        void ISiteProvider.RemoveSite(int id) => throw new NotSupportedException();
        void ISiteProvider.UpdateSite(int id, SiteDto site) => throw new NotSupportedException();
        SiteDto ISiteProvider.GetSite(int id) => throw new NotSupportedException();
        Dictionary<string, string> ISiteProvider.GetAllSitesDictionary(List<string> keyFilter, string valueFilter) => throw new NotSupportedException();
        string ISiteProvider.RedirectToValidDomainFromProvidedUri(System.Uri uri, out SiteDto site) => throw new NotSupportedException();
        int ISiteProvider.GetAllSitesCount() => throw new NotSupportedException();

        #endregion
    }
}
