/*
 * Declares reads and writes of ProduktyKodyDodatkowe records. These are codes for one client keyed
 * by product id, the list for one product, the full list, an update that returns records, and
 * removal by int ids.
 */
using EvroTec.Hurt.Model;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IExtraCodeProvider
    {
        Dictionary<long, string> GetClientCodes(long clientId, List<long> productIds);
        List<ProduktyKodyDodatkowe> PobierzKodyProduktu(long produkt);
        List<ProduktyKodyDodatkowe> WszystkieKody();
        List<ProduktyKodyDodatkowe> Aktualizuj(List<ProduktyKodyDodatkowe> data);
        void Usun(List<int> list);
    }
}
