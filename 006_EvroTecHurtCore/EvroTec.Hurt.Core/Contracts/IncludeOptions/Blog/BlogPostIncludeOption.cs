namespace EvroTec.Hurt.Core.Contracts.IncludeOptions.Blog
{
    /// <summary>
    /// Co dołączyć przy pobieraniu wpisu bloga.
    /// </summary>
    public class BlogPostIncludeOption
    {
    }
}
