/*
 * Immutable error record. The constructor turns null strings into empty ones and stores the error
 * code as the enum's text name, so every property is non-null after construction.
 */
namespace EvroTec.Hurt.Api.SdkModel.Error
{
    public  class ApiError
    {
        public ApiError(string contextId, string contextIdName, ApiErrorCode errorCode, string error)
        {
            ContextId = contextId ?? string.Empty;
            ContextIdName = contextIdName ?? string.Empty;
            ErrorCode = errorCode.ToString();
            Error = error ?? string.Empty;
        }
        public string ContextId { get; }
        public string ContextIdName { get; }
        public string ErrorCode { get; }
        public string Error { get; }
    }
}
