/*
 * Stores the IEvrotecApiExecutor given to its constructor in a protected readonly field and
 * declares no calls of its own here.
 */
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;

namespace EvroTec.Hurt.Api.Customer.Services
{
    public class ProductCategoryConnectorApiCustomer
    {
        protected readonly IEvrotecApiExecutor _evrotecExecutor;

        public ProductCategoryConnectorApiCustomer(IEvrotecApiExecutor executor)
        {
            _evrotecExecutor = executor;
        }
    }
}
