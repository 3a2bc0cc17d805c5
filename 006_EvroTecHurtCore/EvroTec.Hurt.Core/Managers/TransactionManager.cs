using System.Data.Common;
using EvroTec.Hurt.Core.Contracts.Managers;

namespace EvroTec.Hurt.Core.Managers
{
    /// <summary>
    /// Transakcja ADO.NET na otwartym połączeniu. Niezatwierdzona transakcja jest wycofywana przy Dispose.
    /// </summary>
    public class TransactionManager : ITransactionManager
    {
        /// <summary>
        /// Rozpoczyna transakcję na podanym, otwartym połączeniu.
        /// </summary>
        public TransactionManager(DbConnection polaczenie)
        {
            DbTransaction = polaczenie.BeginTransaction();
        }

        public DbTransaction DbTransaction { get; }

        public void Commit()
        {
            DbTransaction.Commit();
        }

        public void Rollback()
        {
            DbTransaction.Rollback();
        }

        public void Dispose()
        {
            DbTransaction.Dispose();
        }
    }
}
