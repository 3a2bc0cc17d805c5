/*
 * Declares filling the items of documents for a language, and fetching one document product for
 * the API by id.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Document;

namespace EvroTec.Hurt.Core.Contracts.Providers.Document
{
    public interface IDocumentProductProvider
    {
        /// <summary>
        /// documents is a params array, so zero or more DocumentDto values can be passed.
        /// </summary>
        void FillDocumentItems(int languageId, params DocumentDto[] documents);
        DocumentProductDto GetDocumentProductForApi(long id);
    }
}
