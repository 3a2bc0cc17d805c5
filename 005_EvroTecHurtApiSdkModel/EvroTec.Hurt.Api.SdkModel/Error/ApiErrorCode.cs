/*
 * Error codes with fixed numeric values 1 to 3.
 */
namespace EvroTec.Hurt.Api.SdkModel.Error
{
    public enum ApiErrorCode
    {
        ObjectNotFound = 1,
        ImpossibleOperation = 2,
        AuthenticationFailed = 3
    }
}
