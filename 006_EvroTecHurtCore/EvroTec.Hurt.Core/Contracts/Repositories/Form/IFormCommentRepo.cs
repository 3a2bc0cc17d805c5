/*
 * Creates comments on filled forms, attaches uploaded files to a created comment by their int IDs,
 * and lists the comments of one filled form.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Form;

namespace EvroTec.Hurt.Core.Contracts.Repositories.Form;

public interface IFormCommentRepo
{
    void CreateComment( FilledFormTemplateCommentDto filledFormTemplateComment );
    void AttachUploadedFilesToComment( long createdFilledFormTemplateCommentId,
        int[] uploadedFileIds );

    FilledFormTemplateCommentDto[] GetFilledFormTemplateComments( long filledFormTemplateId );
}
