/*
 * Wraps a DbTransaction with Commit and Rollback. Because it is IDisposable, it belongs in a using
 * block.
 */
using System;
using System.Data.Common;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Contracts.Managers
{
  /// <summary>
  /// Do enrolmentu w transakcje
  /// </summary>
  public interface ITransactionManager : IDisposable
  {
    DbTransaction DbTransaction { get; }

    void Commit();

    void Rollback();
  }
}
