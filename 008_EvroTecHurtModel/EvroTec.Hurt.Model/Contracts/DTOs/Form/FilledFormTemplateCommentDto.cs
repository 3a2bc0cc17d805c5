/*
 * One comment on a filled form: its author, message, time, flags for internal and author comments,
 * and attached files given both as ids and as loaded FileDto objects.
 */
using System;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Contracts.DTOs.File;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Form;

public class FilledFormTemplateCommentDto
{
    public long Id { get; set; }

    public long AuthorId { get; set; }

    public long FilledFormTemplateId { get; set; }
    public FilledFormTemplateDto FilledForm { get; set; }

    public bool IsInternalComment { get; set; }

    public bool IsAuthorComment { get; set; }

    public string Message { get; set; }

    public DateTime CreatedOn { get; set; }

    /// <summary>
    /// FileIds and Files are separate members and are not kept in step here.
    /// </summary>
    public int[] FileIds { get; set; }
    public System.Collections.Generic.List<FileDto> Files { get; set; }

    public ClientLightDto Author { get; set; }
}
