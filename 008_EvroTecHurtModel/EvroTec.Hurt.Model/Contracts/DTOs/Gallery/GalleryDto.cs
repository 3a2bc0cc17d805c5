/*
 * Holds a gallery as an id, a name, a description and an array of its element DTOs.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Gallery
{
    public class GalleryDto
    {
        public long Id { get; set; }
        public string Description { get; set; }
        public string Name { get; set; }
        public GalleryElementDto[] Elements { get; set; }
    }
}
