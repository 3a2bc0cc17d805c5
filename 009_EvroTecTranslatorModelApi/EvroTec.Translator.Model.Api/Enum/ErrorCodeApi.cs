/*
 * Error categories for API responses; Unknown is zero, so it is the default value.
 */
namespace EvroTec.Translator.Model.Api.Enum
{
    /// <summary>
    /// error codes
    /// </summary>
    public enum ErrorCodeApi
    {
        Unknown = 0,
        ObjectNotFound = 1,
        ImpossibleOperation = 2,
        AuthenticationFailed = 3
    }
}
