/*
 * A filled form field tied to one document item picked from a document. It holds the document and
 * item ids with their loaded objects, a quantity, author and employee comments, a per-item form
 * status and an initial value. It implements IFilledFormTemplateWithDocument, as the document
 * select-list field does.
 */
using EvroTec.Hurt.Model.AdminBeta.Form.FilledForm.Field;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Form;

public class FilledFormTemplateDocumentItemsFromDocumentsFieldDto : FilledFormTemplateFieldDto, IFilledFormTemplateWithDocument
{
    public FilledFormTemplateDocumentItemsFromDocumentsFieldDto()
    {
    }

    /// <summary>
    /// Copies only the base field members, so the document and item members start null.
    /// </summary>
    public FilledFormTemplateDocumentItemsFromDocumentsFieldDto(FilledFormTemplateFieldDto filledFormTemplateFieldDto)
        : base(filledFormTemplateFieldDto)
    {
    }

    public FilledFormTemplateDocumentItemsFromDocumentFieldDocument FilledFormTemplateDocumentItemsFromDocumentFieldDocument { get; set; }

    /// <summary>
    /// A reference to the filled form object, separate from the FilledFormId inherited from the
    /// base.
    /// </summary>
    public FilledFormTemplateDto FilledFormTemplate { get; set; }

    public long? DocumentId { get; set; }
    public DocumentDto Document { get; set; }

    public long? DocumentItemId { get; set; }
    public DocumentProductDto DocumentItem { get; set; }

    public decimal? DocumentItemQuantity { get; set; }
    public string DocumentItemAuthorComment { get; set; }
    public string DocumentItemEmployeeComment { get; set; }
    public long? DocumentItemFormStatusId { get; set; }
    public FormTemplateStatusDto DocumentItemFormStatus { get; set; }
    public decimal? InitialValue { get; set; }
}
