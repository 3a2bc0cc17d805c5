using System.Data.Common;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Queries;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.Managers;
using EvroTec.Hurt.Core.Queries;

namespace EvroTec.Hurt.Core.Wrappers
{
    /// <summary>
    /// Dostęp do bazy dla skryptów aktualizacyjnych: zapytania, parametry bazy i transakcje na jednym otwartym połączeniu.
    /// Wrapper przejmuje połączenie i zamyka je w Dispose.
    /// </summary>
    public class QueryWrapper : IQueryWrapper
    {
        private readonly DbConnection polaczenie;

        public QueryWrapper(DbConnection polaczenie)
        {
            this.polaczenie = polaczenie;
            QueryHandler = new QueryHandler(polaczenie);
            DbParamsHandler = new DbParamsHandler(QueryHandler);
        }

        public IDbParamsHandler DbParamsHandler { get; }

        public IQueryHandler QueryHandler { get; }

        public ITransactionManager BeginTransaction()
        {
            return new TransactionManager(polaczenie);
        }

        /// <summary>
        /// Polecenia wykonywane są od razu (w transakcji zatwierdzanej przez ITransactionManager albo bez niej), nie ma nic do zapisania.
        /// </summary>
        public void SaveChanges()
        {
        }

        public void Dispose()
        {
            polaczenie.Dispose();
        }
    }
}
