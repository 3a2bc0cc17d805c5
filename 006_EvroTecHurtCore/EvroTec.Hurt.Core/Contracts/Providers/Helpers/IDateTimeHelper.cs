/*
 * Declares date helpers that compute a date from a string value, list holidays within a date
 * range, and find the next day not in a set of excluded days.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.Helpers
{
    using System;
    using System.Collections.Generic;
    using EvroTec.Hurt.Model.Enums;

    public interface IDateTimeHelper
    {
        DateTime CalculateDate(DataOdKiedyLiczyc type, string value, DateTime? currentDate = null);

        /// <summary>
        /// Returns a date and also hands an int back through the out parameter interval.
        /// </summary>
        DateTime GetDateTimeForInterval(string value, out int interval, DateTime? currentDate = null);
        
        string[] GetHolidayDaysFromDateRange(DateTime dateFrom, DateTime dateTo, HashSet<int> excludedDays);

        /// <summary>
        /// Defaults are checkHolidays true, interval 7 and exactDeliveryDay true. Both the input
        /// date and the result are nullable.
        /// </summary>
        DateTime? GetNextFreeDay(DateTime? date, HashSet<int> excludedDays, bool checkHolidays = true, int interval = 7, bool exactDeliveryDay = true);
        
        DateTime GetStartDate(string value, HashSet<int> excludedDays, bool excludeHoliday = true,
            DateTime? startDate = null);

        bool IsHolidayDay(DateTime date);

        DateTime NextDayOfWeek(DayOfWeek dayOfWeek, DateTime? currentDate = null);
    }
}
