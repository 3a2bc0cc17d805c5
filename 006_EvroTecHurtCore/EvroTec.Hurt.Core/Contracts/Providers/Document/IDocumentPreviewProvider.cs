/*
 * Declares building the preview page model of one document by id, with an IEvrotecHelper passed
 * alongside.
 */
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Contracts.DTOs.Document.DocumentList;

namespace EvroTec.Hurt.Core.Contracts.Providers.Document
{
    public interface IDocumentPreviewProvider
    {
        DocumentPreviewPageModel GetDocumentForPreview(long documentId, IEvrotecHelper evrotecHelper);
    }
}
