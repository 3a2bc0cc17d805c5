/*
 * Requires a settable array of long blog category ids.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Blog
{
    public interface IBlogPostBase
    {
        long[] BlogCategoryIds { get; set; }
    }
}
