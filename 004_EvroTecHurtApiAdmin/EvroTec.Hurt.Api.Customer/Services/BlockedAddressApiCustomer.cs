/*
 * Implements the member-less IBlockedAddressApiCustomer and keeps the executor it is given.
 */
using EvroTec.Hurt.Api.Customer.Interface;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;

namespace EvroTec.Hurt.Api.Customer.Services
{
    public class BlockedAddressApiCustomer : IBlockedAddressApiCustomer
    {
        protected readonly IEvrotecApiExecutor _evrotecExecutor;

        /// <summary>
        /// A single IEvrotecApiExecutor parameter matches the Activator call in
        /// EvrotecApiCustomer.GetService.
        /// </summary>
        public BlockedAddressApiCustomer(IEvrotecApiExecutor executor)
        {
            _evrotecExecutor = executor;
        }
    }
}
