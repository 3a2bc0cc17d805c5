/*
 * Describes one API error; all values are set once in the constructor and cannot change
 * afterwards.
 */
using EvroTec.Translator.Model.Api.Enum;

namespace EvroTec.Translator.Model.Api.Universal
{
    public class ErrorApi
    {
        public string ContextId { get; }

        public string ContextIdName { get; }

        public string ErrorCode { get; }

        public string Message { get; }

        public ErrorApi(string contextId, string contextIdName, ErrorCodeApi errorCode, string message)
        {
            // Null texts here and for Message become empty strings, so these properties are never
            // null.
            this.ContextId = contextId ?? string.Empty;
            this.ContextIdName = contextIdName ?? string.Empty;
            // Stored by name, e.g. "AuthenticationFailed" rather than 3.
            this.ErrorCode = errorCode.ToString();
            this.Message = message ?? string.Empty;
        }
    }
}
