namespace EvroTec.Hurt.Core.Dependency
{
    /// <summary>
    /// Resolver, którego klasy Core używają jako Dependency.Resolver; odpowiada z tego samego kontenera co EvroTec.Hurt.Model.Dependency.Resolver.
    /// </summary>
    public static class Resolver
    {
        public static T Resolve<T>() where T : class
        {
            return EvroTec.Hurt.Model.Dependency.Resolver.Resolve<T>();
        }
    }
}
