/*
 * Declares one query that returns a filtered, ordered table of items for the basket given by a
 * long basketId, as seen by an IKlient.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.Basket;

#region

using EvroTec.Hurt.Model.AdminBeta.Basket.Items;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

#endregion

public interface IAdminBetaBasketItemProvider
{
    AdminBetaObjectTable<AdminBetaBasketItemTableModel> GetFilteredAndOrderedBasketItems(IKlient client, long basketId, AdminBetaBasketItemTableFilter tableFilterModel);
}
