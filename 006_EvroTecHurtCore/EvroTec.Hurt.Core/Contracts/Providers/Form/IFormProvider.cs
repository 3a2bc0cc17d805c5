/*
 * Declares form template operations per language id. It builds forms to fill, lists template
 * fields, looks up product and warranty document item options for a field, deletes a template
 * field and changes the quantity of a filled document item.
 */
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Contracts.DTOs.Form;
using EvroTec.Hurt.Model.Contracts.DTOs.Form.FormTemplateField;

namespace EvroTec.Hurt.Core.Contracts.Providers.Form
{
    public interface IFormProvider
    {
        void DeleteFormTemplateField(long formTemplateFieldId, int languageId);

        /// <summary>
        /// The product and warranty lookups take optional filters that default to null. Only the
        /// product lookup also takes a key filter, given as a JSON string.
        /// </summary>
        FormTemplateFieldProductDto[] GetFormTemplateFieldProducts(ClientDto requestingClient, long formTemplateFieldId, int languageId,
            string valueFilter = null, string keyFilterJson = null);

        FormTemplateFieldDisplayDto[] GetFormTemplateFieldsToFill(long formTemplateId, bool forEmployee, int languageId);

        FormTemplateToFillDto GetFormToFill(long formTemplateId, int languageId, bool forEmployee = false);
        FormTemplateToFillDto GetFormToFillWithInternalFields(long formTemplateId, long filledFormTemplateId, ClientLightDto requestingClient, int languageId);

        void UpdateFilledFormTemplateDocumentItemQuantity(long filledFormTemplateFieldId, decimal actualQuantity, ClientDto requestingClient, int languageId, string ipAddress);

        FormTemplateFieldDocumentItemUnderWarrantyDto[] GetDocumentItemsUnderWarrantyFieldDictionary(ClientDto requestingClient, long formTemplateFieldId, int languageId,
            string valueFilter = null);
    }
}
