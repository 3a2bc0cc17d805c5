/*
 * Narrows responses to custom user notifications by date range, client, notification and response
 * text; every method returns the filter for chaining.
 */
namespace EvroTec.Hurt.Core.Contracts.Filters.CustomUserNotification
{
    public interface IFilterCustomUserNotificationResponseDb
    {
        /// <summary>
        /// The date range is one string rather than two dates.
        /// </summary>
        IFilterCustomUserNotificationResponseDb FilterByDateRange(string dateRange);

        IFilterCustomUserNotificationResponseDb FilterByClientIds(params long[] clientIds);

        IFilterCustomUserNotificationResponseDb FilterByCustomUserNotificationIds(params long[] customUserNotificationIds);

        IFilterCustomUserNotificationResponseDb FilterByResponse(string response);
    }
}
