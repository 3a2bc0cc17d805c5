/*
 * Declares the admin contract for actions on client products. It provides a filtered table view,
 * single reads, and create, update and delete by int id. It also describes the available action
 * types, which are identified by System.Type.
 */
using EvroTec.Hurt.Model.AdminBeta.ActionOnClientProducts;
using EvroTec.Hurt.Model.Contracts.AdminModel.ActionOnClientProducts;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IAdminBetaActionOnClientProductsProvider
    {
        AdminBetaObjectTable<AdminBetaActionOnClientProductsTableModel> GetFilteredAndOrderedActionOnClientProductsAdminTable(
            AdminBetaActionOnClientProductsTableFilter filterModel, ClientLightDto requestingClient);

        /// <summary>
        /// throwExceptionIfNull defaults to true. Passing false lets a caller ask for an entry that
        /// may not exist.
        /// </summary>
        AdminBetaActionOnClientProducts GetSingleAndThrowException(int id, bool throwExceptionIfNull = true);

        void Update(int id, AdminBetaActionOnClientProducts actionOnClientProducts);

        /// <summary>
        /// Create needs the module Type alongside the data, while update takes the existing id
        /// instead.
        /// </summary>
        void Create(AdminBetaActionOnClientProducts actionOnClientProducts, Type moduleType);

        void Delete(int id);

        AdminBetaActionOnClientProductsType[] GetActionOnClientProductsTypes();

        AdminBetaActionOnClientProductsType GetActionOnClientProductsType(Type moduleType);
    }
}
