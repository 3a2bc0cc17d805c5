/*
 * Reads basket items from the KoszykPozycje table on an injected IDbConnection using OrmLite. Only
 * the lookup of item Ids for one basket works. Patching, merging and the filtered admin table
 * throw.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EvroTec.Hurt.Core.Contracts.Attributes.Patch;
using EvroTec.Hurt.Core.Contracts.Filters.Basket;
using EvroTec.Hurt.Core.Contracts.Repositories;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Model.AdminBeta.Basket.Items;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using ServiceStack.OrmLite;

namespace EvroTec.Hurt.Core.Repositories
{
    /// <summary>
    /// Pozycje koszyków z tabeli KoszykPozycje.
    /// </summary>
    public class BasketItemRepo : IBasketItemRepo
    {
        private readonly IDbConnection polaczenie;

        public BasketItemRepo(IDbConnection polaczenie)
        {
            this.polaczenie = polaczenie;
        }

        public List<long> GetBasketItemIds(long basketId)
        {
            // An unknown basket or a basket with no items both give an empty list. There is no
            // ORDER BY, so the order of the Ids is not guaranteed.
            return polaczenie.SqlList<long>("SELECT Id FROM KoszykPozycje WHERE KoszykId = @basketId", new { basketId });
        }

        #region Niewołane przez zadania tego wydania

        /// <summary>
        /// These are explicit interface implementations, reachable only through IBasketItemRepo,
        /// and each one throws NotSupportedException.
        /// </summary>
        void IBasketItemRepo.UpdateBasketItemIndividualization(long basketItemId, long individualizationId, string[] individualizationValue) => throw new NotSupportedException();
        void IBasketItemRepo.PatchBasketItem(long basketItemId, Dictionary<BasketItemPatchAttribute, object> propertiesNamesVsValues) => throw new NotSupportedException();

        void IBasketItemRepo.MergeBasketItems(long basketId, List<KoszykPozycje> items, out List<long> insertedIds, out List<long> updatedIds) => throw new NotSupportedException();

        AdminBetaBasketItemTableModel[] IBasketItemRepo.GetFilteredAndOrderedBasketItems(Action<IFilterBasketItemDb> filter, IKlient client, AdminBetaObjectTable<AdminBetaBasketItemTableModel> tableModel,
            AdminBetaBasketItemTableFilter tableFilterModel, out int allRowsCount) => throw new NotSupportedException();

        #endregion
    }
}
