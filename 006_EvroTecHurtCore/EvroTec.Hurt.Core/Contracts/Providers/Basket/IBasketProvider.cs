/*
 * Declares basket reads and writes. Reads are filtered through a callback on IFilterBasketDb or
 * fetched by id. Writes insert, patch or update a KoszykBll together with its KoszykPozycje list.
 */
#region

using System;
using System.Collections.Generic;
using EvroTec.Hurt.Core.Contracts.Attributes.Patch;
using EvroTec.Hurt.Core.Contracts.Filters.Basket;
using EvroTec.Hurt.Core.Contracts.IncludeOptions.Basket;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Model.Contracts.DTOs.Basket;
using EvroTec.Hurt.Model.Interfaces;

#endregion

namespace EvroTec.Hurt.Core.Contracts.Providers.Basket;

public interface IBasketProvider
{
    /// <summary>
    /// The filter is an Action, so callers configure the IFilterBasketDb instance handed to them
    /// rather than build one.
    /// </summary>
    BasketDto[] GetFilteredBaskets(Action<IFilterBasketDb> filter, IKlient client, BasketIncludeOptions includeOptions);

    BasketDto GetSingle(long id, IKlient client, BasketIncludeOptions includeOptions);

    void InsertBasket(KoszykBll basket, List<KoszykPozycje> items);

    /// <summary>
    /// The patch map uses object values, so each value's runtime type has to suit its
    /// BasketPatchAttribute key.
    /// </summary>
    void PatchBasket(long basketId, Dictionary<BasketPatchAttribute, object> basketPatchDictionary);

    /// <summary>
    /// Results come back only through the two out lists of long, not through a return value.
    /// </summary>
    void UpdateBasket(KoszykBll basket, List<KoszykPozycje> items, out List<long> insertedIds, out List<long> updatedIds);

    void DodajDodatkowyParametr(string symbol, string[] wartosci, KoszykBll koszyk, Model.Contracts.DTOs.ClientDto zadajacy);
}
