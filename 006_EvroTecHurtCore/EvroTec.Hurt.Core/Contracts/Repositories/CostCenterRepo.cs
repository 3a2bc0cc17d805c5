/*
 * Declares storage for MiejsceKosztow records. It offers a filtered read that also returns the
 * query text, single or batch add, and update or delete by an int id together with a long
 * glowneKontoNadrzedneID.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model;
using System;

namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    public interface ICostCenterRepo
    {
        MiejsceKosztow[] GetCostCenters(Action<IFilterCostCenterDb> filterQuery, out string explainedQuery);

        void Add(MiejsceKosztow toAdd);

        void Add(MiejsceKosztow[] toAdd);

        void Update(int id, string newName, long glowneKontoNadrzedneID);

        void Delete(int id, long glowneKontoNadrzedneID);
    }
}
