/*
 * Returns the cost centers (MiejsceKosztow rows) that belong to a main parent account. It uses the
 * generic Pobierz with a KlientId predicate, and every other cost-center operation throws
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Model;

namespace EvroTec.Hurt.Core.Providers
{
    /// <summary>
    /// Miejsca kosztów głównego konta nadrzędnego (tabela MiejsceKosztow).
    /// </summary>
    public class CostCenterProvider : ICostCenterProvider
    {
        /// <summary>
        /// Data access used for the filtered read.
        /// </summary>
        private readonly IDaneDostep daneDostep;

        public CostCenterProvider(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        /// <summary>
        /// The argument is a client Id, compared with KlientId, and not a cost center Id. The first
        /// argument to Pobierz is passed as null. The result is materialised into an array, so
        /// callers get a snapshot rather than a deferred query.
        /// </summary>
        public MiejsceKosztow[] GetCostCenters(long glowneKontoNadrzedneID)
        {
            return daneDostep.Pobierz<MiejsceKosztow>(null, x => x.KlientId == glowneKontoNadrzedneID).ToArray();
        }

        #region Niewołane przez zadania tego wydania

        /// <summary>
        /// Add, Delete, Update and the lookups throw NotSupportedException. Note that cost centers
        /// are addressed by int Id, while the parent account Id is long.
        /// </summary>
        void ICostCenterProvider.Add(MiejsceKosztow toAdd, long glowneKontoNadrzedneID) => throw new NotSupportedException();
        void ICostCenterProvider.Add(MiejsceKosztow[] toAdd, long glowneKontoNadrzedneID) => throw new NotSupportedException();
        void ICostCenterProvider.Delete(int id, long glowneKontoNadrzedneID) => throw new NotSupportedException();
        MiejsceKosztow ICostCenterProvider.GetCostCenter(int id, long glowneKontoNadrzedneID) => throw new NotSupportedException();
        void ICostCenterProvider.Update(MiejsceKosztow[] toUpdate, long glowneKontoNadrzedneID) => throw new NotSupportedException();
        void ICostCenterProvider.Update(MiejsceKosztow obiekt, long glowneKontoNadrzedneID) => throw new NotSupportedException();
        Dictionary<string, string> ICostCenterProvider.GetDictionary(long glowneKontoNadrzedneID, int[] ids) => throw new NotSupportedException();
        MiejsceKosztow[] ICostCenterProvider.GetByIds(params int[] ids) => throw new NotSupportedException();

        #endregion
    }
}
