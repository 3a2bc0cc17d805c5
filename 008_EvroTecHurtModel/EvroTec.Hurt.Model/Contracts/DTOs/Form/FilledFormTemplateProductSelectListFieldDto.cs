/*
 * A filled form field that holds one chosen product, both as ProductId and as the loaded
 * ProductDto.
 */
using EvroTec.Hurt.Model.AdminBeta.Form.FilledForm.Field;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Form;

public class FilledFormTemplateProductSelectListFieldDto : FilledFormTemplateFieldDto
{
    public FilledFormTemplateProductSelectListFieldDto()
    {
    }

    /// <summary>
    /// Copies only the base field members, and the product members start null.
    /// </summary>
    public FilledFormTemplateProductSelectListFieldDto(FilledFormTemplateFieldDto filledFormTemplateFieldDto)
        : base(filledFormTemplateFieldDto)
    {
    }

    public FilledFormTemplateProductSelectListProduct FilledFormTemplateProductSelectListProduct { get; set; }

    public long? ProductId { get; set; }
    public ProductDto Product { get; set; }
}
