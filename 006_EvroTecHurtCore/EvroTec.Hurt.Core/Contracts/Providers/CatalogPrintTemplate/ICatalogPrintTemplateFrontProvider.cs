/*
 * Declares builders of StiReportModel for catalog printing from several sources: a test template,
 * a stored template id, a product list, the cart, and a document. Each builder takes an
 * IEvrotecHelper, an isLocal flag, and a callback that turns a PlikIntegracjiSzablon, an int and
 * an object into a string. The caller therefore supplies how integration template values become
 * text.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.CatalogPrintTemplate;

using System;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Core.Parametry;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs.CatalogPrintTemplate;
using EvroTec.Hurt.Model.Enums;


public interface ICatalogPrintTemplateFrontProvider
{
    /// <summary>
    /// Selects by an int version and an int templateId, not by a long template id like the next
    /// member.
    /// </summary>
    StiReportModel GetTestStiReportModel(int version, int templateId, IEvrotecHelper evrotecHelper, Func<PlikIntegracjiSzablon, int, object, string> getIntegrationTemplateViewValueFunc, bool isLocal);
    /// <summary>
    /// format is nullable, so KatalogFormatZapisu may be left unset. description and
    /// productFeatureFilters are plain strings.
    /// </summary>
    StiReportModel GetStiReportModel(long catalogPrintTemplateId, KatalogFormatZapisu? format, string description, string productFeatureFilters, IEvrotecHelper evrotecHelper, Func<PlikIntegracjiSzablon, int, object, string> getIntegrationTemplateViewValueFunc, bool isLocal);
    StiReportModel GetStiReportModelFromProductList(CatalogPrintTemplatesParameters catalogPrintTemplatesParameters, ProductListParameters productListParameters, IEvrotecHelper evrotecHelper, Func<PlikIntegracjiSzablon, int, object, string> getIntegrationTemplateViewValueFunc, bool isLocal);
    /// <summary>
    /// Takes no basket id, unlike the document variant below, which needs a documentId.
    /// </summary>
    StiReportModel GetStiReportModelFromCart(CatalogPrintTemplatesParameters catalogPrintTemplatesParameters, IEvrotecHelper evrotecHelper, Func<PlikIntegracjiSzablon, int, object, string> getIntegrationTemplateViewValueFunc, bool isLocal);
    StiReportModel GetStiReportModelFromDocument(CatalogPrintTemplatesParameters catalogPrintTemplatesParameters, long documentId, IEvrotecHelper evrotecHelper, Func<PlikIntegracjiSzablon, int, object, string> getIntegrationTemplateViewValueFunc, bool isLocal);
}
