using EvroTec.Hurt.Model;

namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Zdarzenia statystyk platformy, na które rejestrują się powiadomienia.
    /// </summary>
    public interface IStatystyki
    {
        /// <summary> Adres email zapisał się do newslettera (z adresu IP). </summary>
        void ZdarzenieZapisDoNewslettera(NewsletterZapisani zapisany, string adresIp);
    }
}
