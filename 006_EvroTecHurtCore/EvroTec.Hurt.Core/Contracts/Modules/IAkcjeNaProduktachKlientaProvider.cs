/*
 * Declares the contract for adding client product actions and running them over a client's product
 * list.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Model.Moduly;
using EvroTec.Hurt.Model.Contracts.DTOs;

namespace EvroTec.Hurt.Core.Contracts.Modules
{
    public interface IAkcjeNaProduktachKlientaProvider
    {
        void DodajAkcjeNaProduktachKlienta(AkcjaNaProduktachKlientaBaza[] modulyDoDodania);

        /// <summary>
        /// The result list is passed by ref, so an implementation may swap in a new list instance,
        /// not only edit its items.
        /// </summary>
        void WykonajAkcjeNaProduktach(ref IList<ProduktKlienta> wynik, ClientDto klient);
    }
}
