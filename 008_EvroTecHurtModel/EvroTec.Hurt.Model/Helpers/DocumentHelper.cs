/*
 * Treats a document parameter as invalid when it is null, has no send date set, or has neither a
 * status id nor a non-empty value.
 */
using EvroTec.Hurt.Api.SdkModel.Document;
using System;

namespace EvroTec.Hurt.Model.Helpers
{
    public static class DocumentHelper
    {
        public static bool IsDocumentParameterInvalid(DocumentParameterApi documentParameterApi)
        {
            return documentParameterApi is null || documentParameterApi.DataWyslania == DateTime.MinValue || (!documentParameterApi.StatusId.HasValue && String.IsNullOrEmpty(documentParameterApi.Wartosc));
        }
    }
}
