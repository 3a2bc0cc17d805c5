/*
 * Adds an extra parameter to a basket for a requesting client. It loads the full Klient record by
 * the DTO's Id, has the basket logic (KoszykiDostep) attach the symbol and values, then has that
 * logic update the basket with the same client. The other basket operations throw
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using EvroTec.Hurt.Core.Contracts.Attributes.Patch;
using EvroTec.Hurt.Core.Contracts.Filters.Basket;
using EvroTec.Hurt.Core.Contracts.IncludeOptions.Basket;
using EvroTec.Hurt.Core.Contracts.Providers.Basket;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.Basket;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Providers.Basket
{
    /// <summary>
    /// Koszyki dla API: dodatkowe parametry koszyka ustawia logika koszyków (KoszykiDostep) i zapisuje je w koszyku.
    /// </summary>
    public class BasketProvider : IBasketProvider
    {
        /// <summary>
        /// Basket logic that both attaches the parameter and updates the basket.
        /// </summary>
        private readonly IKoszykiDostep koszykiDostep;
        /// <summary>
        /// Generic data access, used here only to load the Klient entity for the requesting client.
        /// </summary>
        private readonly IDaneDostep daneDostep;

        public BasketProvider(IKoszykiDostep koszykiDostep, IDaneDostep daneDostep)
        {
            this.koszykiDostep = koszykiDostep;
            this.daneDostep = daneDostep;
        }

        /// <summary>
        /// The steps run in a fixed order: the parameter is added to the KoszykBll first and the
        /// basket is updated afterwards. This order lets the update see the new parameter.
        /// </summary>
        public void DodajDodatkowyParametr(string symbol, string[] wartosci, KoszykBll koszyk, ClientDto zadajacy)
        {
            // zadajacy must not be null; its Id selects the Klient row, because the basket logic
            // takes the entity and not the DTO.
            var klient = daneDostep.PobierzPojedynczy<Klient>(zadajacy.Id);
            koszykiDostep.DodajDodatkowyParametr(symbol, wartosci, koszyk, klient);
            koszykiDostep.UaktualnijKoszyk(koszyk, klient, false);
        }

        #region Niewołane przez zadania tego wydania

        /// <summary>
        /// These explicit members throw NotSupportedException for every input.
        /// </summary>
        BasketDto[] IBasketProvider.GetFilteredBaskets(Action<IFilterBasketDb> filter, IKlient client, BasketIncludeOptions includeOptions) => throw new NotSupportedException();
        BasketDto IBasketProvider.GetSingle(long id, IKlient client, BasketIncludeOptions includeOptions) => throw new NotSupportedException();
        void IBasketProvider.InsertBasket(KoszykBll basket, List<KoszykPozycje> items) => throw new NotSupportedException();
        void IBasketProvider.PatchBasket(long basketId, Dictionary<BasketPatchAttribute, object> basketPatchDictionary) => throw new NotSupportedException();
        void IBasketProvider.UpdateBasket(KoszykBll basket, List<KoszykPozycje> items, out List<long> insertedIds, out List<long> updatedIds) => throw new NotSupportedException();

        #endregion
    }
}
