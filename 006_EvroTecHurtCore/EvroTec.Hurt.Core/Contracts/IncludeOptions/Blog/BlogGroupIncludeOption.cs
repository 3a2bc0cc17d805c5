/*
 * Holds one settable boolean flag, BlogCategories, which defaults to false.
 */
namespace EvroTec.Hurt.Core.Contracts.IncludeOptions.Blog
{
    public class BlogGroupIncludeOption
    {
        public bool BlogCategories { get; set; }
    }
}
