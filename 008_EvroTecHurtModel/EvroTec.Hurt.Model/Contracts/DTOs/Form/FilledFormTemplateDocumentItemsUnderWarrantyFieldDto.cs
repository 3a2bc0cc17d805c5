/*
 * A filled form field for a document item under warranty: the item id plus its loaded document and
 * product.
 */
using EvroTec.Hurt.Model.AdminBeta.Form.FilledForm.Field;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Form;

public class FilledFormTemplateDocumentItemsUnderWarrantyFieldDto : FilledFormTemplateFieldDto
{
    public FilledFormTemplateDocumentItemsUnderWarrantyFieldDto()
    {
    }

    /// <summary>
    /// Copies only the base field members, and the warranty members remain null.
    /// </summary>
    public FilledFormTemplateDocumentItemsUnderWarrantyFieldDto(FilledFormTemplateFieldDto filledFormTemplateFieldDto)
        : base(filledFormTemplateFieldDto)
    {
    }

    public FilledFormTemplateDocumentItemUnderWarrantyDocumentItem FilledFormTemplateDocumentItemUnderWarrantyDocumentItem { get; set; }

    /// <summary>
    /// Only the item's id is stored; Document and DocumentProduct are loaded separately.
    /// </summary>
    public long? DocumentItemId { get; set; }
    public DocumentDto Document { get; set; }
    public DocumentProductDto DocumentProduct { get; set; }
}
