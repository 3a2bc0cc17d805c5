/*
 * Declares how forms are matched to documents. It gives a long-keyed map of form models for any
 * number of documents, and the query-string name/value pairs for opening one form on one document.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.Form;

using System.Collections.Generic;
using Hurt.Model.Contracts.DTOs.Document;
using Hurt.Model.Contracts.DTOs.Document.DocumentForms;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;

public interface IFormForDocumentProvider
{
    Dictionary<long, List<DocumentFormModel>> GetDocumentsVsForms(IEvrotecHelper evrotecHelper, params DocumentDto[] documents);
    Dictionary<string, string> GetQueryStringParametersForFillForm(DocumentFormModel documentFormModel, long documentId);
}
