using System.Collections.Generic;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.DaneObiektuAdmina;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Contracts.Managers
{
  public interface IConfigManager
  {
    /// <summary>
    /// Keyed by string. Renaming this lower-case member breaks both implementers and callers.
    /// </summary>
    Dictionary<string, PoleObiektu_OpisZWartoscia> polaZKonfiguracjiKtoreMuszaMiecUstawienia { get; }

    /// <summary>
    /// Sprawdza czy wszytskie ustawienia wymagane przez system znajdują sie bazie, jeśli nie to je tworzy.
    /// </summary>
    void SprawdzIZalozBrakujaceUstawieniaWBazie();

    /// <summary>
    /// Wymusi refresh ustawien w konfiguraji
    /// </summary>
    void RefreshConfiguration();

    /// <summary>
    /// Wywołuje ustawienia po bindzie update
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="klientZadajacy"></param>
    void Binding_OdswiezKonfiguracjePoUpdateUstawien(IList<Ustawienie> obj, IKlient klientZadajacy);

    /// <summary>
    /// Receives the stored settings and the incoming ones before an update.
    /// Binding_OdswiezKonfiguracjePoUpdateUstawien handles the step after the update.
    /// </summary>
    void BindPrzedUpdateUstawienia(
        IList<Ustawienie> wszystkieUstawieniaWBazie,
        IList<Ustawienie> noweUstawienia);

    /// <summary>
    /// A list goes in and a list is returned. parametryDoSelecta is an optional, untyped object.
    /// </summary>
    IList<Ustawienie> BindingPoSelectUstawienia_UzupelnijUstawienia(
        int jezykId,
        IKlient zadajacy,
        IList<Ustawienie> listaUstawien,
        object parametryDoSelecta = null);
  }
}
