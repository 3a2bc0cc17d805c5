/*
 * Declares the contract for catalog print templates: creating, updating, deleting and looking up
 * CatalogPrintTemplateDto records, plus queries by client, language, site and place of usage.
 * Delete, Update, GetSingle and the existence check take the requesting IKlient and a site id
 * alongside the template id, so caller context travels with each of those calls.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.CatalogPrintTemplate;
using EvroTec.Hurt.Model.Enums.CatalogPrintTemplate;
using EvroTec.Hurt.Model.Interfaces;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers.CatalogPrintTemplate
{
    public interface ICatalogPrintTemplateProvider
    {
        void Create(CatalogPrintTemplateDto catalogPrintTemplate);
        void Delete(long id, IKlient requestingClient, int siteId);
        void Update(CatalogPrintTemplateDto catalogPrintTemplate, IKlient requestingClient, int siteId);
        /// <summary>
        /// placeOfUsages is a params array, so callers may pass zero, one or several
        /// CatalogPrintTemplatePlaceOfUsage values.
        /// </summary>
        CatalogPrintTemplateDto[] GetCatalogPrintTemplatesForCurrentClient(IKlient client, int languageId, int siteId, params CatalogPrintTemplatePlaceOfUsage[] placeOfUsages);
        CatalogPrintTemplateDto[] GetAll();
        Dictionary<string, string> GetPrintFormatsDictionary(List<string> keyFilter, string valueFilter);
        /// <summary>
        /// Takes the same keyFilter and valueFilter pair as GetPrintFormatsDictionary, together
        /// with the client, language and site inputs of the query above.
        /// </summary>
        CatalogPrintTemplateDto[] GetCatalogPrintTemplatesForCurrentClientForApi(IKlient client, int languageId, int siteId, List<string> keyFilter, string valueFilter, params CatalogPrintTemplatePlaceOfUsage[] placeOfUsages);
        void DeactivateCatalogPrintTemplateWithoutMrtFile();
        /// <summary>
        /// The KatalogFormatZapisu value is part of the check's input, alongside the id, the client
        /// and the site.
        /// </summary>
        bool DoesCatalogPrintTemplateExist(long id, Model.Enums.KatalogFormatZapisu format, IKlient requestingClient, int siteId);
        CatalogPrintTemplateDto[] GetAllVisibleForCurrentClient(IKlient client, int siteId);
        CatalogPrintTemplateDto GetSingle(long id, IKlient requestingClient, int siteId);
    }
}
