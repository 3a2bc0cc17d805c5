/*
 * Declares the repository contract for user activity events. It offers filtered reads of events
 * with optional parameters, a generic read of one parameter kind per event, adding a
 * DzialaniaUzytkownikow entry, removing a UserActivityDto, and filling the admin table with a
 * total row count.
 */
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.UserActivity;
using EvroTec.Hurt.Model.Contracts.DTOs.UserActivity;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    public interface IDzialaniaUzytkownikowRepo
    {
        /// <summary>
        /// includeParameters defaults to false, so parameters are requested only when the caller
        /// passes true.
        /// </summary>
        UserActivityDto[] GetUserEvents(Action<IFilterUserActivitiesDb> filter, out string explainedQuery, bool includeParameters = false);

        /// <summary>
        /// Returns an array of T per long key. The caller chooses T, and parametrDoPobrania names
        /// which parameter is read.
        /// </summary>
        Dictionary<
                long,
                T[]>
                GetUserEventsParameters<T>
                    (Action<IFilterUserActivitiesDb> filter,
                    out string explainedQuery,
                    DzialaniaUzytkownikowParams parametrDoPobrania);

        /// <summary>
        /// Adding takes a DzialaniaUzytkownikow, while removal takes a UserActivityDto.
        /// </summary>
        void AddNewUserEvent(DzialaniaUzytkownikow userActivity);
        void RemoveUserEvent(UserActivityDto userActivity);

        AdminBetaUserActivityTableModel[] GetFilteredAndOrderedUserActivityAdminTable(Action<IFilterUserActivitiesDb> filterAction, AdminBetaObjectTable<AdminBetaUserActivityTableModel> tableModel, AdminBetaUserActivityTableFilter tableFilterModel, out int allRowsCount);
    }
}
