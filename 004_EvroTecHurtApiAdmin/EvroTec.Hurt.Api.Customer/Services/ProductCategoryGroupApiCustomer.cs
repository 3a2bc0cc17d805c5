/*
 * Stores the IEvrotecApiExecutor given to its constructor in a protected readonly field and
 * declares no calls of its own here.
 */
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;

namespace EvroTec.Hurt.Api.Customer.Services
{
    public class ProductCategoryGroupApiCustomer
    {
        protected readonly IEvrotecApiExecutor _evrotecExecutor;

        public ProductCategoryGroupApiCustomer(IEvrotecApiExecutor executor)
        {
            _evrotecExecutor = executor;
        }
    }
}
