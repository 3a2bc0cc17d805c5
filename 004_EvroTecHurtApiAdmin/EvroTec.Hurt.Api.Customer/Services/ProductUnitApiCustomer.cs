/*
 * Stores the IEvrotecApiExecutor given to its constructor in a protected readonly field and
 * declares no calls of its own.
 */
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;

namespace EvroTec.Hurt.Api.Customer.Services
{
    public class ProductUnitApiCustomer
    {
        protected readonly IEvrotecApiExecutor _evrotecExecutor;

        public ProductUnitApiCustomer(IEvrotecApiExecutor executor)
        {
            _evrotecExecutor = executor;
        }
    }
}
