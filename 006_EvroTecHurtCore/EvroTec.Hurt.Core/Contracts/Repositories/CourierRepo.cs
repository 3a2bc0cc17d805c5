/*
 * Declares the repository contract for couriers as CourierDto. It creates, updates, removes and
 * reads by long id, reads all with an optional filter, and fills the admin table with a total row
 * count.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.Courier;
using EvroTec.Hurt.Model.Contracts.DTOs.Courier;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System;

namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    public interface ICourierRepo
    {
        /// <summary>
        /// Create returns nothing, unlike CreateCoupon, so a caller that needs the new id has to
        /// read it back.
        /// </summary>
        void Create(CourierDto courierDto);
        void Remove(long id);
        void Update(CourierDto courierDto);

        CourierDto Get(long id);

        /// <summary>
        /// filterAction defaults to null, so GetAll() is a valid call.
        /// </summary>
        CourierDto[] GetAll(Action<IFilterCourierDb> filterAction = null);

        AdminBetaCourierTableModel[] GetFilteredAndOrderedCourierAdminTable(
            Action<IFilterCourierDb> filterAction,
            AdminBetaObjectTable<AdminBetaCourierTableModel> tableModel,
            AdminBetaCourierTableFilter tableFilterModel,
            out int allRowsCount);
    }
}
