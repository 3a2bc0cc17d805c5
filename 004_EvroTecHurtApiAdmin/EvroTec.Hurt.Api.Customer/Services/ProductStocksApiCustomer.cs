/*
 * Implements IProductStockApiCustomer by storing the IEvrotecApiExecutor given to its constructor
 * in a protected readonly field for derived classes.
 */
using EvroTec.Hurt.Api.Customer.Interface;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;

namespace EvroTec.Hurt.Api.Customer.Services
{
    public class ProductStocksApiCustomer : IProductStockApiCustomer
    {
        protected readonly IEvrotecApiExecutor _evrotecExecutor;

        public ProductStocksApiCustomer(IEvrotecApiExecutor executor)
        {
            _evrotecExecutor = executor;
        }
    }
}
