/*
 * Date filters for DotLiquid templates that render a date as a single-quoted yyyy-MM-dd HH:mm:ss
 * string; a missing nullable date gives an empty string.
 */
using System;

namespace EvroTec.Hurt.Model.DotLiquidFilters
{
    public static class DotLiquidFilter
    {
        public static string Datefilter(DateTime input)
        {
            return "'" + input.ToString("yyyy-MM-dd HH:mm:ss") + "'";
        }

        public static string Datefilter(DateTime? input)
        {
            return !input.HasValue
                ? string.Empty
                : string.Format("'{0:yyyy-MM-dd HH:mm:ss}'", input.Value);
        }
    }
}
