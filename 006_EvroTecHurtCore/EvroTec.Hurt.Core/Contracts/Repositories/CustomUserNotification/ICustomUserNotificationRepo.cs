/*
 * Lets callers store, change and read custom user notifications. Create takes a DTO and remove
 * takes an ID. Update and every read also take a language ID. The reads additionally take
 * visibility IDs, so their results can vary with language and visibility. Queries are shaped by an
 * Action that configures an IFilterKomunikatyDb.
 */
using System;
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.Notification;
using EvroTec.Hurt.Model.Contracts.DTOs.CustomUserNotification;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Repositories.CustomUserNotification;

public interface ICustomUserNotificationRepo
{
  void CreateNotification( CustomUserNotificationDto notificationDto );

  void RemoveNotification( long notificationId );

  void UpdateNotification( CustomUserNotificationDto notification, int languageId );

  /// <summary>
  /// Besides the filter, it takes the admin table model and a table filter, and it reports a row
  /// count through allRowsCount.
  /// </summary>
  AdminBetaCustomUserNotificationTableModel[] GetFilteredAndOrderedNotificationAdminTable(
  Action<IFilterKomunikatyDb> filterAction,
  AdminBetaObjectTable<AdminBetaCustomUserNotificationTableModel> tableModel,
  AdminBetaCustomUserNotificationTableFilter tableFilterModel,
  int languageId,
  long[] visibilityIds, out int allRowsCount );

  CustomUserNotificationDto GetSingleNotification(long notificationId, int languageId, long[] visibilityIds);
  
  CustomUserNotificationDto[] GetFilteredNotifications( Action<IFilterKomunikatyDb> filter,
    int languageId, long[] visibilityIds );
  
}
