/*
 * Keeps the executor it is given, implements no interface and exposes no operations.
 */
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;

namespace EvroTec.Hurt.Api.Customer.Services
{
    public class ClientRegistrationApiCustomer
    {
        protected readonly IEvrotecApiExecutor _evrotecExecutor;

        /// <summary>
        /// A single executor parameter matches what EvrotecApiCustomer.GetService passes to
        /// Activator.
        /// </summary>
        public ClientRegistrationApiCustomer(IEvrotecApiExecutor executor)
        {
            _evrotecExecutor = executor;
        }
    }
}
