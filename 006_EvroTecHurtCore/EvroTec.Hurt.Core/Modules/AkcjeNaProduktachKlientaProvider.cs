/*
 * Writes AkcjaNaProduktachKlientaBaza objects into the AkcjeNaProduktachKlienta table through a
 * TabelaObiektowModulow over the given IQueryWrapper. Adding is the only working operation,
 * because WykonajAkcjeNaProduktach is implemented explicitly and throws NotSupportedException.
 */
using EvroTec.Hurt.Core.Contracts.Modules;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Moduly;
using System.Collections.Generic;
using System;

namespace EvroTec.Hurt.Core.Modules
{
    /// <summary>
    /// Akcje na produktach klienta zapisane w tabeli AkcjeNaProduktachKlienta (s61_006 przenosi je tam z Zadanie).
    /// </summary>
    public class AkcjeNaProduktachKlientaProvider : IAkcjeNaProduktachKlientaProvider
    {
        private readonly TabelaObiektowModulow akcje;

        public AkcjeNaProduktachKlientaProvider(IQueryWrapper baza)
        {
            akcje = new TabelaObiektowModulow(baza, "AkcjeNaProduktachKlienta");
        }

        public void DodajAkcjeNaProduktachKlienta(AkcjaNaProduktachKlientaBaza[] modulyDoDodania)
        {
            foreach (var a in modulyDoDodania)
            {
                // Dodaj reads MAX(Id)+1 on every call, so the items get consecutive Ids in array
                // order and each Id is written back to its item; e.g. with max Id 4, two actions
                // become 5 and 6.
                a.Id = akcje.Dodaj(a, a.TypModulu, a.KolejnoscModulu, a.Komentarz, a.Aktywny);
            }
        }

        #region Niewołane przez zadania tego wydania

        void IAkcjeNaProduktachKlientaProvider.WykonajAkcjeNaProduktach(ref IList<ProduktKlienta> wynik, ClientDto klient) => throw new NotSupportedException();

        #endregion
    }
}
