/*
 * Implements IParsyApiCustomer by storing the IEvrotecApiExecutor given to its constructor in a
 * protected field for derived classes.
 */
using EvroTec.Hurt.Api.Customer.Interface;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;

namespace EvroTec.Hurt.Api.Customer.Services
{
    public class ParsyApiCustomer : IParsyApiCustomer
    {
        protected readonly IEvrotecApiExecutor _evrotecExecutor;

        public ParsyApiCustomer(IEvrotecApiExecutor executor)
        {
            _evrotecExecutor = executor;
        }
    }
}
