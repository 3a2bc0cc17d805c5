/*
 * Declares admin-side basket queries. One returns a filtered table of baskets for an IKlient, one
 * returns a single basket for preview, and one returns a long-to-string map for client ids used in
 * status change history.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.Basket;

#region

using System.Collections.Generic;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.AdminBeta.Basket;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

#endregion

public interface IAdminBetaBasketProvider
{
    Dictionary<long, string> GetClientForStatusChangeHistory(long[] clientIds);

    AdminBetaObjectTable<AdminBetaBasketTableModel> GetFilteredAndOrderedBaskets(IKlient client, AdminBetaBasketTableFilter tableFilterModel);

    /// <summary>
    /// The return type is fully qualified from Model.Contracts.AdminModel because that namespace is
    /// not imported above.
    /// </summary>
    Model.Contracts.AdminModel.BasketAdmin GetForPreview(long id, IKlient client);
}
