using System;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Queries;

namespace EvroTec.Hurt.Core.Contracts.Wrappers;

/// <summary>
/// Disposable, so callers should dispose it, for example with a using block.
/// </summary>
public interface IQueryWrapper : IDisposable
{
    IDbParamsHandler DbParamsHandler { get; }
    IQueryHandler QueryHandler { get; }

    /// <summary>
    /// Wymusza standardową obsługę transakcji w .Net`ecie, jeszcze bez logiki biznesowej.
    /// </summary>
    ITransactionManager BeginTransaction();

    /// <summary>
    /// Saves changes separately from BeginTransaction, which handles only the transaction itself.
    /// </summary>
    void SaveChanges();
}
