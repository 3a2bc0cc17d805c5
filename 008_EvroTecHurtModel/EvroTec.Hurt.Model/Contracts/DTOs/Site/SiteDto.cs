/*
 * Describes one site: its name, header and footer page elements, home pages for logged and
 * unlogged users, a layout flag, its domain list with a main domain, and an optional language.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Site
{
    public class SiteDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public long? HeaderPageElementId { get; set; }
        public long? FooterPageElementId { get; set; }
        public long? UnloggedUserHomePageId { get; set; }
        public long? LoggedUserHomePageId { get; set; }
        public bool UseCenteredPageLayout { get; set; }
        public string[] DomainsArray { get; set; }
        public int? LanguageId { get; set; }
        public string MainDomain { get; set; }
    }
}
