/*
 * Declares storage of sub-account groups (SubkontoGrupa). Every call is scoped by
 * subkonta_GlowneKontoNadrzedneId, and Add returns an int id.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.SubAccount
{
    using System.Collections.Generic;
    using Model;

    public interface ISubAccountGroupProvider
    {
        SubkontoGrupa GetSubAccountGroup(int id, long subkonta_GlowneKontoNadrzedneId);

        SubkontoGrupa[] GetSubAccountGroups(long subkonta_GlowneKontoNadrzedneId);

        int Add(SubkontoGrupa data, long subkonta_GlowneKontoNadrzedneId);
        void Update(SubkontoGrupa data, long subkonta_GlowneKontoNadrzedneId);
        void Delete(int id, long subkonta_GlowneKontoNadrzedneId);
        /// <summary>
        /// idsFilter defaults to null. The result maps string keys to string values.
        /// </summary>
        Dictionary<string, string> GetDictionary(long subkonta_GlowneKontoNadrzedneId, int[] idsFilter = null);
    }
}
