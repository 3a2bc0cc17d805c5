/*
 * Provider contract for discount synchronization. It fetches the discounts to synchronize, adds,
 * updates or deletes them in batches, and returns a language-specific dictionary of synchronized
 * fields filtered by keys and value text.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Discount;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IDiscountProvider
    {
        void AktualizujRabaty(DiscountDto[] rabatyDoAktualizacji);
        void DodajRabaty(DiscountDto[] rabatyDoDodania);
        DiscountDto[] PobierzRabatyDoSynchronizacji();
        void UsunRabaty(long[] idRabatowDoUsuniecia);
        Dictionary<string, string> PobierzSlownikPolSynchronizowanychRabatu(List<string> filtrKluczy, string filtrWartosci, int jezykId);
    }
}
