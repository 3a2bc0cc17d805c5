namespace EvroTec.Hurt.Mails.SendingProviders
{
    /// <summary>
    /// Powiadomienie, które wysyła własny dostawca wysyłki (MailsAutomationSend uruchamia go codziennie).
    /// </summary>
    public interface IHasCustomSendingProvider
    {
        ISendingProvider GetCustomSendingProvider();
    }
}
