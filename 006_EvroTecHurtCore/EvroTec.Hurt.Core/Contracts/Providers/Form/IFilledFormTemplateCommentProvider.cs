/*
 * Declares comment handling on filled forms. It covers listing comments, adding a comment with
 * optional files, turning an uploaded stream into a FileToUploadDto, and recording comments when a
 * form's status or an item's quantity changes.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.Form;

using Hurt.Model;
using Hurt.Model.Contracts.DTOs.File;
using Hurt.Model.Contracts.DTOs.Form;
using Hurt.Model.Interfaces;
using System.IO;
using EvroTec.Hurt.Model.AdminBeta.Form.FilledForm.Field;

public interface IFilledFormTemplateCommentProvider
{
    FilledFormTemplateCommentDto[] GetAddedComments(long filledFormTemplateId, IKlient client, int languageId, bool isRequestedByAssignedEmployee);
    /// <summary>
    /// sendEmail defaults to true, so only an explicit false changes that part of the call.
    /// clientIp is passed in rather than read here.
    /// </summary>
    void CreateComment(long filledFormTemplateId, bool isInternalComment, IKlient author, int languageId, string message, FileToUploadDto[] filesToUpload, string clientIp, bool sendEmail = true);
    FileToUploadDto ReturnValidFilledFormTemplateCommentFileToUpload(Stream inputStream, int contentLength, string fileName);
    void CreateCommentDuringChangeStatus(long filledFormTemplateId, long oldStatusId, long newStatusId, int languageId, IKlient client, string addressIp);
    /// <summary>
    /// Receives both actualQuantity and previousQuantity together with the document and item DTOs,
    /// so the comment can describe the change without another lookup.
    /// </summary>
    void CreateAfterUpdateItemQuantity(long filledFormTemplateId, FilledFormTemplateDocumentItemsFromDocumentFieldDocument document, FilledFormTemplateDocumentItemsFromDocumentFieldDocumentItem documentItem, decimal actualQuantity, decimal previousQuantity, IKlient client, int languageId, string addressIp);
}
