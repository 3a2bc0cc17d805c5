using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Managers
{
  /// <summary>
  /// ZnajdzPasujacy and SumaKupowanychIlosci take the client as a long id in first place.
  /// PobierzKupowanaIlosc takes IKlient and puts the product set first. The product and gradation
  /// arguments are HashSets, so duplicates are dropped. Only a start date is taken; there is no
  /// end-date parameter.
  /// </summary>
  public interface IPurchasedQuantitiesManager
  {
    #region KupowaneIlosci

    /// <summary>
    /// Zwraca zliczoną ilość kupowanych produktów na podstawie poszególnych parametrów.
    /// Wyszukuje kupowane ilości po: kliencie,poziomie gradacji, produkcie/ach i dacie.
    /// </summary>
    /// <param name="klient">Klient</param>
    /// <param name="produkt">Zbiór produktów</param>
    /// <param name="rodzaj">Poziom gradacji</param>
    /// <param name="odKiedy">Data od kiedy</param>
    /// <returns>Lista kupowanych produktów odpowiadająca podanym parametrom.</returns>
    List<KupowaneIlosci> ZnajdzPasujacy(long klient, HashSet<long> produkt, HashSet<ZCzegoLiczycGradacje> rodzaj, DateTime odKiedy);

    /// <summary>
    /// Zwraca sume kupowanych ilości.
    /// </summary>
    /// <param name="klient">Klient</param>
    /// <param name="produkt">Zbiór produktów</param>
    /// <param name="rodzaj">Poziom gradacji</param>
    /// <param name="odKiedy">Od kiedy</param>
    /// <returns>Suma kupowanych ilości</returns>
    decimal SumaKupowanychIlosci(long klient, HashSet<long> produkt, HashSet<ZCzegoLiczycGradacje> rodzaj, DateTime odKiedy);

    /// <summary>
    /// Pobiera sume ilości kupowanych dla podanych wartości
    /// </summary>
    /// <param name="produktyIds"></param>
    /// <param name="klient"></param>
    /// <param name="typDokumentu"></param>
    /// <param name="odKiedy"></param>
    decimal PobierzKupowanaIlosc(HashSet<long> produktyIds, IKlient klient, HashSet<ZCzegoLiczycGradacje> typDokumentu, DateTime odKiedy);

    #endregion
  }
}
