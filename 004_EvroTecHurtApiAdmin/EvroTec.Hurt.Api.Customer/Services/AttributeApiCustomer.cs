/*
 * Implements the member-less IAttributeApiCustomer and keeps the executor it is given.
 */
using EvroTec.Hurt.Api.Customer.Interface;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;

namespace EvroTec.Hurt.Api.Customer.Services
{
    public class AttributeApiCustomer : IAttributeApiCustomer
    {
        protected readonly IEvrotecApiExecutor _evrotecExecutor;

        /// <summary>
        /// A single IEvrotecApiExecutor parameter matches the Activator call in
        /// EvrotecApiCustomer.GetService.
        /// </summary>
        public AttributeApiCustomer(IEvrotecApiExecutor executor)
        {
            _evrotecExecutor = executor;
        }
    }
}
