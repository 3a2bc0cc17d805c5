/*
 * Keeps the IEvrotecApiExecutor given to its constructor in a get-only protected property, set
 * only there.
 */
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;

namespace EvroTec.Hurt.Api.Customer.Services
{
    public class WaybillApiCustomer
    {
        protected IEvrotecApiExecutor EvrotecExecutor { get; }

        public WaybillApiCustomer(IEvrotecApiExecutor executor)
        {
            EvrotecExecutor = executor;
        }
    }
}
