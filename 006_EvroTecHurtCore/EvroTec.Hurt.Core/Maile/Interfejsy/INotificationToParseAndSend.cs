namespace EvroTec.Hurt.Core.Maile.Interfejsy
{
    /// <summary>
    /// Powiadomienie do sparsowania i wysłania.
    /// </summary>
    public interface INotificationToParseAndSend
    {
    }
}
