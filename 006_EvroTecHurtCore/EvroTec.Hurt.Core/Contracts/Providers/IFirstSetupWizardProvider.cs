/*
 * Declares first-time setup steps. These are a check whether the wizard should run, creation of
 * the main site, listing and importing default pages and page elements from template paths, and
 * seeding of default data.
 */
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Model.Contracts.DTOs.Site;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IFirstSetupWizardProvider
    {
        bool CreateMainSite(SiteDto site);

        bool ShouldRunWizard();

        List<TresciImport> GetPagesAvailableToImport();

        List<TresciImport> GetPageElementsAvailableToImport();

        bool ImportDefaultPages(string[]templatePaths);

        (long pagesImported, long elementsImported) ImportDefaultPageElements(string headerTemplatePath, string footerTemplatePath);

        void SeedDefaultData();
    }
}
