using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Mails.SendingProviders
{
    /// <summary>
    /// Dostawca wysyłki powiadomienia.
    /// </summary>
    public interface ISendingProvider
    {
        /// <summary> Wysyła powiadomienie do jego odbiorców; logi opisują przebieg wysyłki. </summary>
        void SendNotification(out IKomunikatyLog logi);
    }
}
