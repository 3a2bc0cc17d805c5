namespace EvroTec.Hurt.Core.Contracts.Providers.Site
{
    using System.Collections.Generic;
    using EvroTec.Hurt.Model.Contracts.DTOs.Site;

    public interface ISiteProvider
    {
        /// <summary>
        /// Site ids are ints throughout this interface, unlike the long order ids.
        /// </summary>
        int AddSite(SiteDto site);
        bool HasAnySite();
        void RemoveSite(int id);
        void UpdateSite(int id, SiteDto site);
        SiteDto GetSite(int id);
        Dictionary<string, string> GetAllSitesDictionary(List<string> keyFilter, string valueFilter);
        /// <summary>
        /// Besides the returned string, the matched site comes back through the out parameter.
        /// </summary>
        string RedirectToValidDomainFromProvidedUri(System.Uri uri, out SiteDto site);
        /// <summary>
        /// Gets count of all sites
        /// </summary>
        int GetAllSitesCount();
        /// <summary>
        /// Gets the ID of the first found site
        /// </summary>
        int GetFirstSiteId();
    }
}
