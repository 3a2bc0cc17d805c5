/*
 * Creates a RepoWrapper around a newly opened OrmLite connection on each GetRepo call, so two
 * wrappers never share a connection.
 */
using EvroTec.Hurt.Core.Contracts.Factories;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.Wrappers;
using ServiceStack.OrmLite;

namespace EvroTec.Hurt.Core.Factories
{
    /// <summary>
    /// Zestaw repozytoriów na nowym połączeniu z bazą platformy.
    /// </summary>
    public class RepoFactory : IRepoFactory
    {
        private readonly IDbConnectionFactory fabrykaPolaczen;

        public RepoFactory(IDbConnectionFactory fabrykaPolaczen)
        {
            this.fabrykaPolaczen = fabrykaPolaczen;
        }

        public IRepoWrapper GetRepo()
        {
            // The connection is passed to the wrapper and not kept here. Whoever calls GetRepo
            // owns the wrapper and closes it, for example in a using block.
            return new RepoWrapper(fabrykaPolaczen.OpenDbConnection());
        }
    }
}
