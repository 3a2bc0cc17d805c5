using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Contracts.Managers
{
  /// <summary>
  /// Only the key builder takes wersja and dane. Both methods take exfilters before filters. Both
  /// are long[], so a swapped pair still compiles.
  /// </summary>
  public interface IIntegrationManager
  {
    /// <summary>
    /// Zwraca klucz cache plikowego
    /// </summary>
    /// <param name="szablonIntegracji"></param>
    /// <param name="klient"></param>
    /// <returns></returns>
    string ZbudujKluczCachePlikowy(PlikIntegracjiSzablon szablonIntegracji, int wersja, IKlient klient, dynamic dane, long[] exfilters, long[] filters);

    /// <summary>
    /// Zwraca dane do pliku integracji
    /// </summary>
    /// <param name="szablonIntegracji"></param>
    /// <param name="klient"></param>
    /// <returns></returns>
    dynamic PobierzDaneDoIntegracji(PlikIntegracjiSzablon szablonIntegracji, IKlient klient, long[] exfilters, long[] filters, IEvrotecHelper helper);
  }
}
