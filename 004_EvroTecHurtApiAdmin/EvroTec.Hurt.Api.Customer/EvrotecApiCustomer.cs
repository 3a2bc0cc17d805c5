/*
 * Builds one REST executor from the given configuration. It then lazily creates and caches one
 * instance per requested service type, and every instance shares that single executor.
 */
using EvroTec.Hurt.Api.Customer.Interface;
using EvroTec.Hurt.Api.EvrotecApiExecutor;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;
using EvroTec.Hurt.Api.SdkModel.Configuration;
using System;
using System.Collections.Concurrent;

namespace EvroTec.Hurt.Api.Customer
{
    /// <summary>
    /// Dostep do serwisow api: jeden wykonawca zapytan z konfiguracji, jedna instancja kazdego serwisu
    /// </summary>
    public class EvrotecApiCustomer : IEvrotecApiCustomer
    {
        private readonly IEvrotecApiExecutor _executor;
        private readonly ConcurrentDictionary<Type, object> _services = new ConcurrentDictionary<Type, object>();

        public EvrotecApiCustomer(IEvrotecApiConfig configuration)
        {
            _executor = new EvrotecApiRestExecutor(configuration);
        }

        protected T GetService<T>()
        {
            // Each T needs a public constructor that takes the executor, or Activator throws. Two
            // racing first calls may both construct an instance, but only one is stored and
            // returned.
            return (T)_services.GetOrAdd(typeof(T), type => Activator.CreateInstance(type, _executor));
        }
    }
}
