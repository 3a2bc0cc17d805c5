using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Ustawienia zapisane w profilu klienta (np. pokazywanie cen brutto, wybrana waluta).
    /// </summary>
    public interface IProfilKlientaDostep
    {
        T PobierzWartosc<T>(IKlient klient, TypUstawieniaKlienta typUstawienia, string dodatkowyKlucz, bool wymusOdswiezenie);

        void UsunWartosc(IKlient klient, TypUstawieniaKlienta typUstawienia, string dodatkowyKlucz);
    }
}
