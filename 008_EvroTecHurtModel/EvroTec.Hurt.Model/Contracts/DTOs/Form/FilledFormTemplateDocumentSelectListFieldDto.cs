/*
 * A filled form field that holds one chosen document, both as DocumentId and as the loaded
 * DocumentDto. It implements IFilledFormTemplateWithDocument.
 */
using EvroTec.Hurt.Model.AdminBeta.Form.FilledForm.Field;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Form;

public class FilledFormTemplateDocumentSelectListFieldDto : FilledFormTemplateFieldDto, IFilledFormTemplateWithDocument
{
    public FilledFormTemplateDocumentSelectListFieldDto()
    {
    }

    /// <summary>
    /// Copies the base field members, and the document members stay null until set.
    /// </summary>
    public FilledFormTemplateDocumentSelectListFieldDto(FilledFormTemplateFieldDto filledFormTemplateFieldDto)
        : base(filledFormTemplateFieldDto)
    {
    }

    public FilledFormTemplateDocumentSelectListDocument FilledFormTemplateDocumentSelectListDocument { get; set; }

    public long? DocumentId { get; set; }
    public DocumentDto Document { get; set; }
}
