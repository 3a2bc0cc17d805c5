/*
 * Keeps the executor it is given, implements no interface and exposes no operations.
 */
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;

namespace EvroTec.Hurt.Api.Customer.Services
{
    public class ClientApiCustomer
    {
        protected readonly IEvrotecApiExecutor _evrotecExecutor;

        /// <summary>
        /// A single executor parameter matches what EvrotecApiCustomer.GetService passes to
        /// Activator.
        /// </summary>
        public ClientApiCustomer(IEvrotecApiExecutor executor)
        {
            _evrotecExecutor = executor;
        }
    }
}
