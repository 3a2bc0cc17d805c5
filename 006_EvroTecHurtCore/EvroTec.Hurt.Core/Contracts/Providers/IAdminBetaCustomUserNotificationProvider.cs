/*
 * Admin contract for custom user notifications. It builds their filtered, ordered table for a
 * client, language and site, and reads a single notification.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.Notification;
using EvroTec.Hurt.Model.Contracts.DTOs.CustomUserNotification;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
  public interface IAdminBetaCustomUserNotificationProvider
  {
    AdminBetaObjectTable<AdminBetaCustomUserNotificationTableModel> GetFilteredAndOrderedNotificationAdminTable(AdminBetaCustomUserNotificationTableFilter tableFilterModel, IKlient client, int languageId, int siteId);

    /// <summary>
    /// Adds criteria from the table model to the given IFilterKomunikatyDb and returns it for
    /// chaining.
    /// </summary>
    IFilterKomunikatyDb BuildNotificationTableFilter(IFilterKomunikatyDb filterAction, AdminBetaCustomUserNotificationTableFilter tableFilterModel);

    /// <summary>
    /// Reads one notification by id for a language and site, on behalf of requestingClient.
    /// </summary>
    CustomUserNotificationDto GetSingleNotification(long notificationId, int languageId, IKlient requestingClient, int siteId);
  }
}
