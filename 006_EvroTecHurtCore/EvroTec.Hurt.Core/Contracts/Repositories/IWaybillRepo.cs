/*
 * Adds, deletes and reads waybills, both filtered and as admin table rows with a row count, and
 * checks whether a courier appears on any waybill.
 */
using System;
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.Waybill;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    public interface IWaybillRepo
    {
        bool CourierIsUsedInAnyWaybill( long courierId );
        /// <summary>
        /// The array is passed by ref, so the implementation can replace the caller's array
        /// reference.
        /// </summary>
        void Add( ref WaybillDto[] waybillsDto );
        void Delete( WaybillDto[] waybillsDto );
        WaybillDto[] GetFilteredWaybills( Action<IFilterWaybillDb> filterAction );

        AdminBetaWaybillTableModel[] GetFilteredAndOrderedWaybillAdminTable(
            Action<IFilterWaybillDb> filterAction,
            AdminBetaObjectTable<AdminBetaWaybillTableModel> tableModel,
            AdminBetaWaybillTableFilter tableFilterModel, out int allRowsCount );
    }
}
