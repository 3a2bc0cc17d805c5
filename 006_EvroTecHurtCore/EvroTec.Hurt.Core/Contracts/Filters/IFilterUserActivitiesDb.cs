using EvroTec.Hurt.Model.Enums;
using System;

namespace EvroTec.Hurt.Core.Contracts.Filters
{
    /// <summary>
    /// User activity criteria; each method returns the filter so calls chain. Date called without a
    /// comparer uses ComparerEnum.GreaterThan.
    /// </summary>
    public interface IFilterUserActivitiesDb
    {
        IFilterUserActivitiesDb OnlyEvent(params ZdarzenieGlowne[] events);
        /// <summary>
        /// Zdarzenia na/przed/po danej dacie
        /// </summary>
        /// <param name="date">Data, z którą są porównywane wszystkie pozostałe daty</param>
        /// <param name="comparer">Znak porównujący datę z ustawioną datę(=,&gt;,&lt;,&lt;=,=&gt;)</param>
        IFilterUserActivitiesDb Date(DateTime date, ComparerEnum comparer = ComparerEnum.GreaterThan);
        /// <summary>
        /// Filtruje po stringu z datami od i do (separator --) od 2017-01-17--2017-02-05
        /// </summary>
        IFilterUserActivitiesDb DateRange(string dateRange);
        IFilterUserActivitiesDb OnlyClient(params long[] clientsId);
        IFilterUserActivitiesDb Top(int quantity);
        IFilterUserActivitiesDb FilterByActivityId(int id);

        /// <summary>
        /// Activity ids are int; client ids are long.
        /// </summary>
        IFilterUserActivitiesDb FilterByActivityIds(params int[] ids);
        IFilterUserActivitiesDb FilterByClientIp(string clientIp);

        IFilterUserActivitiesDb FilterByClientEmail(string clientEmail);

        /// <summary>
        /// Two overloads: one value, or an array of values for the same parameter.
        /// </summary>
        IFilterUserActivitiesDb FilterByParameter(DzialaniaUzytkownikowParams parameter, string value);
        IFilterUserActivitiesDb FilterByParameter(DzialaniaUzytkownikowParams parameter, string[] values);
        IFilterUserActivitiesDb OnlyActivityForClient();

        /// <summary>
        /// Filter by DzialaniaUzytkownikowParams that are present in EvroTec.Hurt.Logic.Helpers.SaveActivityHelper.SaveActivityColumns
        /// </summary>
        /// <param name="parameters">List of DzialaniaUzytkownikowParams which should be one or more of enum</param>
        /// <returns>Instance of IFilter that contains exact filter</returns>
        IFilterUserActivitiesDb FilterByParameters(params DzialaniaUzytkownikowParams[] parameters);
    }
}
