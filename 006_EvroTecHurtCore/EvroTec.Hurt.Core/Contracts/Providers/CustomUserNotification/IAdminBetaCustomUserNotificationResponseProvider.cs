/*
 * Declares the admin table of responses to one custom user notification, filtered and ordered by
 * the table filter for the requesting client.
 */
using EvroTec.Hurt.Model.AdminBeta.Notification.Response;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers.CustomUserNotification
{
    public interface IAdminBetaCustomUserNotificationResponseProvider
    {
        AdminBetaObjectTable<AdminBetaCustomUserNotificationResponseTableModel> GetFilteredAndOrderedAdminTable(AdminBetaCustomUserNotificationResponseTableFilter tableFilter, IKlient requestingClient, long customUserNotificationId);
    }
}
