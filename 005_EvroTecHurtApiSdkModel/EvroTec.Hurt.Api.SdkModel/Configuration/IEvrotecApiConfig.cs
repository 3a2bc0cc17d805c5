namespace EvroTec.Hurt.Api.SdkModel.Configuration
{
    /// <summary>
    /// Konfiguracja Api
    /// </summary>
    public interface IEvrotecApiConfig
    {
        /// <summary>
        /// Url adres serwera api
        /// </summary>
        string HostName { get; }

        /// <summary>
        /// Token do komunikacji z api
        /// </summary>
        string Token { get; }

        /// <summary>
        /// Identifikator klienta
        /// </summary>
        long ClientId { get; }
    }
}
