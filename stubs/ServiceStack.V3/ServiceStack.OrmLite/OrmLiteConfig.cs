// Stands in for ServiceStack v3's ServiceStack.OrmLite.OrmLiteConfig (only the command timeout the callers set).
namespace ServiceStack.OrmLite
{
    public static class OrmLiteConfig
    {
        /// <summary>Seconds given to every OrmLite command; 0 keeps the provider's default.</summary>
        public static int CommandTimeout { get; set; }
    }
}
