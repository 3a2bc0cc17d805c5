/*
 * A filled form field that holds one attached file, both as FileId and as the loaded FileDto.
 */
using EvroTec.Hurt.Model.AdminBeta.Form.FilledForm.Field;
using EvroTec.Hurt.Model.Contracts.DTOs.File;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Form;

public class FilledFormTemplateFilesFieldDto : FilledFormTemplateFieldDto
{
    public FilledFormTemplateFilesFieldDto()
    {
    }

    /// <summary>
    /// Copies the base field members, and the file members start null.
    /// </summary>
    public FilledFormTemplateFilesFieldDto(FilledFormTemplateFieldDto filledFormTemplateFieldDto)
        : base(filledFormTemplateFieldDto)
    {
    }

    public FilledFormTemplateFilesFieldFile FilledFormTemplateFilesFieldFile { get; set; }

    /// <summary>
    /// An int, matching FileDto.Id, unlike the long ids used elsewhere.
    /// </summary>
    public int? FileId { get; set; }
    public FileDto File { get; set; }
}
