/*
 * Narrows custom user notification queries by id, name, content, active dates, show cycle, type,
 * response type, creation date and access level. Each method returns the filter, so calls chain.
 */
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Enums.Notification;
using System;

namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterKomunikatyDb
    {
        IFilterKomunikatyDb FilterById(long id);

        IFilterKomunikatyDb FilterByName(string name);

        IFilterKomunikatyDb FilterByContent(string content);

        /// <summary>
        /// Active from and to are each one range string.
        /// </summary>
        IFilterKomunikatyDb FilterByActiveFrom(string dateRange);

        IFilterKomunikatyDb FilterByActiveTo(string dateRange);

        /// <summary>
        /// params accepts any number of show cycles; FilterByTypes and FilterByResponseTypes work
        /// the same way.
        /// </summary>
        IFilterKomunikatyDb FilterByShowCycles(params CustomUserNotificationShowCycle[] showCycles);

        IFilterKomunikatyDb FilterByTypes(params CustomUserNotificationType[] types);

        IFilterKomunikatyDb FilterByResponseTypes(params CustomUserNotificationResponseType[] responseTypes);

        /// <summary>
        /// A nullable date, so null can be passed.
        /// </summary>
        IFilterKomunikatyDb FilterByCreatedDateTo(DateTime? filterTo);

        /// <summary>
        ///     Poziom dostępu użytkownika do komunikatów
        /// </summary>
        /// <param name="accessLevels">Poziom dostępu użytkownika</param>
        /// <returns>Instancja filtru</returns>
        IFilterKomunikatyDb FilterByAccessLevels(params AccesLevel[] accessLevels);

        /// <summary>
        /// WithoutIds and WithIds take the same params long[], named for excluding and including
        /// ids.
        /// </summary>
        IFilterKomunikatyDb WithoutIds(params long[] ids);
        IFilterKomunikatyDb WithIds(params long[] ids);
        /// <summary>
        /// Takes one DateTime.
        /// </summary>
        IFilterKomunikatyDb FilterByActiveDate(DateTime filter);
    }
}
