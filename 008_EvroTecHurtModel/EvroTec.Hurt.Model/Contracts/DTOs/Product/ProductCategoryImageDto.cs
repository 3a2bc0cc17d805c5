/*
 * Holds an image's file name together with URLs for its full-size image and its thumbnail.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Product
{
    public class ProductCategoryImageDto
    {
        public string FileName { get; set; }

        public string FullImageUrl { get; set; }
        public string ThumbnailUrl { get; set; }
    }
}
