using System;
using System.Collections.Generic;
using System.Web.Http.Dependencies;
using Unity;
using Unity.Exceptions;

namespace EvroTec.Hurt.Start
{
    /// <summary>
    /// Resolver Web API (IDependencyResolver) nad kontenerem Unity; ustawiany w EvroTec.Hurt.Model.Dependency.Resolver,
    /// z którego odpowiadają też resolvery Model48 i UnityDependencyResolver.
    /// Typu, którego kontener nie potrafi zbudować, nie zwraca (null), jak oczekuje Web API.
    /// </summary>
    public class ResolverUnity : IDependencyResolver
    {
        private readonly IUnityContainer kontener;

        public ResolverUnity(IUnityContainer kontener)
        {
            this.kontener = kontener;
        }

        public object GetService(Type serviceType)
        {
            try
            {
                return kontener.Resolve(serviceType);
            }
            catch (ResolutionFailedException)
            {
                return null;
            }
        }

        public IEnumerable<object> GetServices(Type serviceType)
        {
            try
            {
                return kontener.ResolveAll(serviceType);
            }
            catch (ResolutionFailedException)
            {
                return new List<object>();
            }
        }

        public IDependencyScope BeginScope()
        {
            return new ResolverUnity(kontener.CreateChildContainer());
        }

        public void Dispose()
        {
            kontener.Dispose();
        }
    }
}
