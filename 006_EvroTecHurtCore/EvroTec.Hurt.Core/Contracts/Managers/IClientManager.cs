using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Contracts.Managers
{
  public interface IClientManager
  {
    /// <summary>
    /// zadajacy is optional. The result is the concrete Klient, not IKlient.
    /// </summary>
    Klient Pobierz(long id, IKlient zadajacy = null);

    IKlient SztucznyAdministrator();

    /// <summary>
    /// Zwróci Klienta niezalogowanego
    /// </summary>
    /// <param name="jezykId"></param>
    /// <returns></returns>
    Klient KlientNiezalogowany(int? jezykId = null);
  }
}
