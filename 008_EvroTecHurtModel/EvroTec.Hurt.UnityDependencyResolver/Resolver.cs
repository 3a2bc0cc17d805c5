using System;

namespace EvroTec.Hurt.UnityDependencyResolver
{
    /// <summary>
    /// Resolver kontenera Unity; odpowiada z tego samego kontenera co EvroTec.Hurt.Model.Dependency.Resolver.
    /// </summary>
    public static class Resolver
    {
        public static T Resolve<T>() where T : class
        {
            return EvroTec.Hurt.Model.Dependency.Resolver.Resolve<T>();
        }

        /// <summary> Tworzy obiekt podanego typu z kontenera; null, gdy kontener nie potrafi go zbudować. </summary>
        public static object ResolveTypeAsObject(Type typ)
        {
            return EvroTec.Hurt.Model.Dependency.Resolver.GetCurrentResolver().GetService(typ);
        }
    }
}
