/*
 * Declares create, delete and read of WaybillDto. Reads are filtered through an Action on
 * IFilterWaybillDb, or grouped into a map from document id to its waybills.
 */
#region

using System;
using System.Collections.Generic;
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;

#endregion

namespace EvroTec.Hurt.Core.Contracts.Providers;
#nullable enable
/// <summary>
/// Nullable reference types are enabled above, so the array and Action parameters here are
/// non-nullable unless marked.
/// </summary>
public interface IWaybillProvider
{
    void Create(WaybillDto[] waybills);
    void Delete(WaybillDto[] waybills);

    WaybillDto[] Get(Action<IFilterWaybillDb> filter);

    /// <summary>
    /// Because documentIds is params, ids can be passed one by one or as an array.
    /// </summary>
    Dictionary<long, WaybillDto[]> GetDocumentIdsVsWaybills(params long[] documentIds);
}
