/*
 * Contract for MiejsceKosztow records scoped by glowneKontoNadrzedneID: add, update, delete and
 * read one or many, plus a string dictionary that can be limited to given ids.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Model;

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface ICostCenterProvider
{
    void Add(MiejsceKosztow toAdd, long glowneKontoNadrzedneID);
    void Add(MiejsceKosztow[] toAdd, long glowneKontoNadrzedneID);
    
    void Delete(int id, long glowneKontoNadrzedneID);

    MiejsceKosztow[] GetCostCenters(long glowneKontoNadrzedneID);
    MiejsceKosztow GetCostCenter(int id, long glowneKontoNadrzedneID);
    void Update(MiejsceKosztow[] toUpdate, long glowneKontoNadrzedneID);
    void Update(MiejsceKosztow obiekt, long glowneKontoNadrzedneID);

    Dictionary<string, string> GetDictionary(long  glowneKontoNadrzedneID, int[] ids = null);

    /// <summary>
    /// Unlike the other members, this lookup takes no glowneKontoNadrzedneID, only a params array
    /// of ids.
    /// </summary>
    MiejsceKosztow[] GetByIds(params int[] ids);
}
