/*
 * Declares storage of baskets (KoszykBll) for a client. It covers reads by id, by name or the
 * first basket, upsert, delete, patching, clearing the delivery cost and payment, acceptance
 * lookups and admin tables.
 */
namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using EvroTec.Hurt.Core.Contracts.Attributes.Patch;
    using EvroTec.Hurt.Core.Contracts.Filters.Basket;
    using EvroTec.Hurt.Core.Contracts.IncludeOptions.Basket;
    using EvroTec.Hurt.Core.ModelBLL;
    using EvroTec.Hurt.Model;
    using EvroTec.Hurt.Model.AdminBeta.Basket;
    using EvroTec.Hurt.Model.Contracts.DTOs.Basket;
    using EvroTec.Hurt.Model.Interfaces;
    using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

    public interface IBasketRepo
    {
        /// <summary>
        /// As with basket items, changes are keyed by BasketPatchAttribute and their values are
        /// typed as object.
        /// </summary>
        void PatchBasket(long basketId, Dictionary<BasketPatchAttribute, object> propertiesNamesVsValues);

        /// <summary>
        /// Two overloads select a client's basket, either by long id or by string name.
        /// </summary>
        KoszykBll GetBasket(long clientId, long basketId);

        KoszykBll GetBasket(long clientId, string basketName);

        KoszykBll GetFirstBasket(long clientId);

        List<string> GetBasketsNames(long clientId);

        List<long> GetBasketsIds(long clientId);

        List<BasketBrief> GetBasketsBriefs(long clientId);

        List<KoszykBll> GetBaskets(long clientId);

        /// <summary>
        /// Answers for a single basket. The List overload below answers for many baskets at once
        /// and returns a dictionary.
        /// </summary>
        List<long> GetClientsIdsWhichCanAcceptBasket(long basketId);

        /// <param name="basketIds">
        /// Identifiers of a shopping carts to be checked
        /// </param>
        /// <returns>
        /// Identifiers of a clients who can accept shopping cart for each provided identifier
        /// </returns>
        Dictionary<long, List<long>> GetClientsIdsWhichCanAcceptBasket(List<long> basketIds);

        void ClearDeliveryCostId(long basketId);

        void ClearPaymentId(long basketId);

        void DeleteBasket(long basketId);

        /// <summary>
        /// One method covers both inserting and updating a basket.
        /// </summary>
        void UpsertBasket(KoszykBll basket);

        /// <summary>
        /// Admin table read. The total count comes back through allRowsCount.
        /// </summary>
        AdminBetaBasketTableModel[] GetFilteredAndOrderedBaskets(Action<IFilterBasketDb> filter, IKlient client, AdminBetaObjectTable<AdminBetaBasketTableModel> tableModel, AdminBetaBasketTableFilter tableFilterModel,
            out int allRowsCount);

        /// <summary>Gets the filtered baskets as a generator </summary>
        /// <seealso cref="IQueryable"/>
        /// <seealso cref="ToPaginatedList"/>
        IEnumerable<BasketDto> GetFilteredBaskets(Action<IFilterBasketDb> filter, IKlient client,
            BasketIncludeOptions includeOptions = null);
    }
}
