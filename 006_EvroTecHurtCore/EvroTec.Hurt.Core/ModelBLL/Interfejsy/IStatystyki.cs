namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Zdarzenia statystyk platformy, na które rejestrują się powiadomienia.
    /// </summary>
    public interface IStatystyki
    {
    }
}
