/*
 * Gives static access to the global Web API dependency resolver: SetResolver replaces it,
 * GetCurrentResolver returns it, and Resolve<T> asks it for a service of type T. A resolver must
 * be set before Resolve is called.
 */
using System;
using System.Web.Http;
using System.Web.Http.Dependencies;

namespace EvroTec.Hurt.Model.Dependency
{
    public static class Resolver
    {
        public static T Resolve<T>() where T : class
        {
            var obj = ((IDependencyScope)GlobalConfiguration.Configuration.DependencyResolver).GetService(typeof(T));
            // Web API resolvers return null for types they cannot supply instead of throwing, so
            // null becomes an exception naming the type.
            if (obj == null)
                throw new Exception("Dependency resolver cannot resolve type: " + typeof(T).FullName);
            return (T)obj;
        }

        public static void SetResolver(IDependencyResolver resolver)
        {
            GlobalConfiguration.Configuration.DependencyResolver = resolver;
        }

        public static IDependencyResolver GetCurrentResolver()
        {
            return GlobalConfiguration.Configuration.DependencyResolver;
        }
    }
}
