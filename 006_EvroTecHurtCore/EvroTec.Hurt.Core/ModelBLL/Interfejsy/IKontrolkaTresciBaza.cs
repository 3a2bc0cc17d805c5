namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Kontrolka osadzana w treści strony.
    /// </summary>
    public interface IKontrolkaTresciBaza
    {
    }
}
