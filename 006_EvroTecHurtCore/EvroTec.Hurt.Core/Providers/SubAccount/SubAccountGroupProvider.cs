/*
 * Reads sub-account groups (SubkontoGrupa) through IDaneDostep, always limited to a single parent
 * account. Fetching one group reuses the list query for that account and then picks the row by Id.
 * Writes and the dictionary lookup throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core.Contracts.Providers.SubAccount;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Model;

namespace EvroTec.Hurt.Core.Providers.SubAccount
{
    /// <summary>
    /// Grupy subkont głównego konta nadrzędnego (tabela SubkontoGrupa): szablony akceptacji i limitów, miejsca kosztów.
    /// </summary>
    public class SubAccountGroupProvider : ISubAccountGroupProvider
    {
        private readonly IDaneDostep daneDostep;

        public SubAccountGroupProvider(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        public SubkontoGrupa GetSubAccountGroup(int id, long subkonta_GlowneKontoNadrzedneId)
        {
            // Loads every group of the parent account and then searches for id in that list. An id
            // that exists but belongs to another account therefore returns null, the same as a
            // missing id.
            return GetSubAccountGroups(subkonta_GlowneKontoNadrzedneId).FirstOrDefault(x => x.Id == id);
        }

        public SubkontoGrupa[] GetSubAccountGroups(long subkonta_GlowneKontoNadrzedneId)
        {
            // Rows are filtered on KlientId equal to the parent account id. An account with no
            // groups gives an empty array.
            return daneDostep.Pobierz<SubkontoGrupa>(null, x => x.KlientId == subkonta_GlowneKontoNadrzedneId).ToArray();
        }

        #region Niewołane przez zadania tego wydania

        /// <summary>
        /// These are explicit interface implementations, reachable only through
        /// ISubAccountGroupProvider, and each one throws NotSupportedException.
        /// </summary>
        int ISubAccountGroupProvider.Add(SubkontoGrupa data, long subkonta_GlowneKontoNadrzedneId) => throw new NotSupportedException();
        void ISubAccountGroupProvider.Update(SubkontoGrupa data, long subkonta_GlowneKontoNadrzedneId) => throw new NotSupportedException();
        void ISubAccountGroupProvider.Delete(int id, long subkonta_GlowneKontoNadrzedneId) => throw new NotSupportedException();
        Dictionary<string, string> ISubAccountGroupProvider.GetDictionary(long subkonta_GlowneKontoNadrzedneId, int[] idsFilter) => throw new NotSupportedException();

        #endregion
    }
}
