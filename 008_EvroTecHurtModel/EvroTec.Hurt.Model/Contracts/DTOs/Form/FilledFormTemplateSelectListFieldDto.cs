/*
 * A filled form field whose answer is one selected option. Its copying constructor carries over
 * the base members and leaves SelectedOption null.
 */
using EvroTec.Hurt.Model.AdminBeta.Form.FilledForm.Field;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Form;

public class FilledFormTemplateSelectListFieldDto : FilledFormTemplateFieldDto
{
    public FilledFormTemplateSelectListFieldDto()
    {
    }

    public FilledFormTemplateSelectListFieldDto(FilledFormTemplateFieldDto filledFormTemplateFieldDto)
        : base(filledFormTemplateFieldDto)
    {
    }

    public FilledFormTemplateSelectListOption SelectedOption { get; set; }
}
