/*
 * Implements IOrderApiCustomer by keeping the given IEvrotecApiExecutor in a get-only protected
 * property, assignable only in the constructor.
 */
using EvroTec.Hurt.Api.Customer.Interface;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;

namespace EvroTec.Hurt.Api.Customer.Services
{
    public class OrderApiCustomer : IOrderApiCustomer
    {
        protected IEvrotecApiExecutor EvrotecExecutor { get; }

        public OrderApiCustomer(IEvrotecApiExecutor executor)
        {
            EvrotecExecutor = executor;
        }
    }
}
