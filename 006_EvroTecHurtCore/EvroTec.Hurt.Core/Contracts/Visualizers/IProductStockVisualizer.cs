using Bll = EvroTec.Hurt.Core.ModelBLL;

using Set = EvroTec.Hurt.Model;
using Sl = System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Visualizers;

/// <summary>
/// Wizualizer stanów produktu w magazynie.
/// </summary>
public interface IProductStockVisualizer
{
  /// <summary>
  /// Odpowiada na pytanie czy dla wybranego klienta i roli będą pokazywane stany magazynowe za produkty.
  /// </summary>
  /// <param name="klient">Klient, dla którego jest sprawdzane czy widzi stany magazynowe.</param>
  /// <param name="dozwoloneRole">Lista lub tablica dozwolonych do pokazywania roli, dla których będą pokazane stany.</param>
  /// <returns>True jeśli stany w magazynach będą pokazywane dla podanego klienta lub false jeśli nie będą pokazywane.</returns>
  bool CzyPokazacStanNaPodstawieRoliKlienta(Set.Interfaces.IKlient klient, Set.Enums.RoleType[] dozwoloneRole);

  /// <summary>
  /// Unlike CzyPokazacStanNaPodstawieRoliKlienta, this takes no role list. It asks only about the
  /// client's stock-display modes.
  /// </summary>
  bool CzyKlientMaSposobyPokazywaniaStanow(Set.Interfaces.IKlient klient);

  /// <summary>
  /// Zwraca informacje o listach sposobów pokazywania stanu klienta, wg wybranego klienta i przedstawiciela.
  /// </summary>
  /// <param name="klient">Klient, dla którego trzeba pobrać wszystkie jego sposoby pokazywania stanów.</param>
  /// <param name="lang">Wybrany język, jeśli null to zostanie pobrany z businessProvider.</param>
  /// <param name="przedstawiciel">Przedstawiciel handlowy klienta, takze administrator.</param>
  /// <param name="idSposobowRozpartywanych">Jeśli pusty to bierzemy wszystkie, jeśli nie to tylko ID, które tu są.</param>
  /// <returns>Słownik sposób klienta - lista - stan w magazynach.</returns>
  Sl.Dictionary<Set.Enums.PozycjaLista, Sl.Dictionary<long, Set.SposobPokazywaniaStanow>> WszystkieSposobyKlienta(Set.Interfaces.IKlient klient, int? lang = null,
              Set.Interfaces.IKlient przedstawiciel = null, Sl.HashSet<long> idSposobowRozpartywanych = null);

  /// <summary>
  /// Z danych podanych wypełnia sposoby pokazywania stanów dla klienta.
  /// </summary>
  /// <param name="jezykID">Język który powinien zostać wybrany - w liście w producie.</param>
  /// <param name="zajadacyKlient">Klient dla którego powinny zostać wybrane sposoby pokazywania stanów.</param>
  /// <param name="listaSposobow">Lista sposobów pokazywania stanów </param>
  Sl.IList<Set.SposobPokazywaniaStanow> UzupelnijSposoby(
     int jezykID,
      Set.Interfaces.IKlient zajadacyKlient, Sl.IList<Set.SposobPokazywaniaStanow> listaSposobow, object daneDoSelecta);

  /// <summary>
  /// Returns the stock of one product under one display mode, as lists of StanNaMagazynie grouped
  /// under an int key. The language and the client are required here, whereas
  /// WszystkieSposobyKlienta lets lang be null.
  /// </summary>
  Sl.Dictionary<int, Sl.List<Set.StanNaMagazynie>> PobierzStanProduktuWgSposobu(Set.SposobPokazywaniaStanow sposob, Bll.Interfejsy.IProduktBazowy produkt, int langId, Set.Interfaces.IKlient klient);

  /// <summary>
  /// Tworzy szablony reguł, dla tych które tego wymagają.
  /// </summary>
  void UtworzaSzablonyRegul();
}
