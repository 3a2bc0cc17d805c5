/*
 * Declares admin reads of gallery elements: either every element of one gallery or a single
 * element. Each read is scoped by language, requesting client and site id.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.Gallery
{
    using EvroTec.Hurt.Model.Contracts.DTOs.Gallery;
    using EvroTec.Hurt.Model.Interfaces;

    public interface IAdminBetaGalleryElementProvider
    {
        GalleryElementDto[] GetGalleryElementsForGallery(long galleryId, int languageId, IKlient requestingClient, int siteId);
        GalleryElementDto GetSingle(long galleryElementId, int languageId, IKlient requestingClient, int siteId);
    }
}
