/*
 * Declares storage of basket items: listing item ids per basket, setting individualization,
 * patching fields, merging a basket's items and reading an admin table.
 */
namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    using System;
    using System.Collections.Generic;
    using EvroTec.Hurt.Core.Contracts.Attributes.Patch;
    using EvroTec.Hurt.Core.Contracts.Filters.Basket;
    using EvroTec.Hurt.Core.ModelBLL;
    using EvroTec.Hurt.Model.AdminBeta.Basket.Items;
    using EvroTec.Hurt.Model.Interfaces;
    using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

    public interface IBasketItemRepo
    {
        List<long> GetBasketItemIds(long basketId);

        void UpdateBasketItemIndividualization(long basketItemId, long individualizationId, string[] individualizationValue);

        /// <summary>
        /// The properties to change are keyed by BasketItemPatchAttribute, and their values are
        /// typed as object.
        /// </summary>
        void PatchBasketItem(long basketItemId, Dictionary<BasketItemPatchAttribute, object> propertiesNamesVsValues);

        /// <summary>
        /// Reports the ids of inserted items and of updated items through two out lists.
        /// </summary>
        void MergeBasketItems(long basketId, List<KoszykPozycje> items,
            out List<long> insertedIds, out List<long> updatedIds);
        
        /// <summary>
        /// The total row count comes back through the out parameter allRowsCount, alongside the
        /// rows array.
        /// </summary>
        AdminBetaBasketItemTableModel[] GetFilteredAndOrderedBasketItems(Action<IFilterBasketItemDb> filter, IKlient client, AdminBetaObjectTable<AdminBetaBasketItemTableModel> tableModel, AdminBetaBasketItemTableFilter tableFilterModel,
            out int allRowsCount);
    }
}
