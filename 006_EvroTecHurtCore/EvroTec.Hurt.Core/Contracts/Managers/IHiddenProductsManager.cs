/*
 * Contract that yields the ProduktBazowy entries available to one given client.
 */
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Model.Interfaces;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Managers
{
  public interface IHiddenProductsManager
  {
    List<ProduktBazowy> PobierzProduktyDostepneDlaKlienta(IKlient klient);
  }
}
