namespace EvroTec.Hurt.Model48.Dependency
{
    /// <summary>
    /// Resolver pod nazwą przestrzeni Model48; odpowiada z tego samego kontenera co EvroTec.Hurt.Model.Dependency.Resolver.
    /// </summary>
    public static class Resolver
    {
        public static T Resolve<T>() where T : class
        {
            return EvroTec.Hurt.Model.Dependency.Resolver.Resolve<T>();
        }
    }
}
