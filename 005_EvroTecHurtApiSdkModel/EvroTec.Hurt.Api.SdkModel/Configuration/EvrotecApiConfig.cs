namespace EvroTec.Hurt.Api.SdkModel.Configuration
{
    /// <summary>
    /// Konfiugracja Api
    /// </summary>
    public class EvrotecApiConfig : IEvrotecApiConfig
    {
        /// <summary>
        /// Url adres serwera api
        /// </summary>
        public string HostName { get; set; }
        /// <summary>
        /// Token do komunikacji z api
        /// </summary>
        public string Token { get; set; }
        /// <summary>
        /// Identifikator klienta 
        /// </summary>
        public long ClientId { get; set; }
    }
}
