/*
 * Records responses to custom user notifications and reads them back, either as the IDs of
 * notifications displayed for a client or as admin table rows with a row count.
 */
using System;
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Core.Contracts.Filters.CustomUserNotification;
using EvroTec.Hurt.Model.AdminBeta.Notification.Response;
using EvroTec.Hurt.Model.Contracts.DTOs.CustomUserNotification;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Repositories.CustomUserNotification;

public interface ICustomUserNotificationResponseRepo
{
    /// <summary>
    /// The params array lets one call record a single response or several.
    /// </summary>
    void Create( params CustomUserNotificationResponseDto[] customNotificationResponses );

    long[] GetDisplayedNotificationIds( long clientId );
    AdminBetaCustomUserNotificationResponseTableModel[] GetFilteredAndOrderedAdminTable(
        Action<IFilterCustomUserNotificationResponseDb> filterAction,
        AdminBetaObjectTable<AdminBetaCustomUserNotificationResponseTableModel> tableModel,
        AdminBetaCustomUserNotificationResponseTableFilter tableFilter, out int allRowsCount );
}
