/*
 * Declares admin operations for catalog print templates: listing PlikIntegracjiSzablon files,
 * validating input, reading one template, and paging a filtered list.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.CatalogPrintTemplate;

using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.AdminBeta.CatalogPrintTemplate;
using EvroTec.Hurt.Model.Contracts.DTOs.CatalogPrintTemplate;
using EvroTec.Hurt.Model.Interfaces;

public interface IAdminBetaCatalogPrintTemplateProvider
{
    PlikIntegracjiSzablon[] GetIntegrationTemplateFiles();
    void ValidateInputCatalogPrint(CatalogPrintTemplateDto catalogPrintTemplate);

    CatalogPrintTemplateDto GetSingle(long id, IKlient client, int siteId);

    /// <summary>
    /// pageSize and currentPage pick the page. allRowsCount is returned through out alongside the
    /// page array.
    /// </summary>
    CatalogPrintTemplateDto[] GetFilteredAndOrderedCatalogPrintTemplates(AdminBetaCatalogPrintTemplateTableFilter tableFilterModel, IKlient client, int siteId, int pageSize, int currentPage, out int allRowsCount);
}
