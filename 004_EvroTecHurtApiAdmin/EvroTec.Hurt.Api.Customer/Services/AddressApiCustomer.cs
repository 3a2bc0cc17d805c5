/*
 * Implements the member-less IAddressApiCustomer and keeps the executor it is given.
 */
using EvroTec.Hurt.Api.Customer.Interface;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;

namespace EvroTec.Hurt.Api.Customer.Services
{
    public class AddressApiCustomer : IAddressApiCustomer
    {
        protected readonly IEvrotecApiExecutor _evrotecExecutor;

        /// <summary>
        /// A single IEvrotecApiExecutor parameter matches the Activator call in
        /// EvrotecApiCustomer.GetService.
        /// </summary>
        public AddressApiCustomer(IEvrotecApiExecutor executor)
        {
            _evrotecExecutor = executor;
        }
    }
}
