/*
 * Stores the IEvrotecApiExecutor passed to its constructor in a protected readonly field and
 * declares nothing else.
 */
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;

namespace EvroTec.Hurt.Api.Customer.Services
{
    public class UnitApiCustomer
    {
        protected readonly IEvrotecApiExecutor _evrotecExecutor;

        public UnitApiCustomer(IEvrotecApiExecutor executor)
        {
            _evrotecExecutor = executor;
        }
    }
}
