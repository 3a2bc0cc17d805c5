/*
 * Declares gallery element operations. These are creating an element from an uploaded file,
 * updating, deleting and reading elements on behalf of a requesting client and site, reordering,
 * validating an upload stream, and clearing the cache. Members that return or accept a
 * GalleryElementDto also take a language id.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.File;
using EvroTec.Hurt.Model.Contracts.DTOs.Gallery;
using EvroTec.Hurt.Model.Interfaces;
using System.IO;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IGalleryElementProvider
    {
        void Create(long galleryId, FileToUploadDto fileToUploadDto);

        void Update(GalleryElementDto galleryElementDto, int languageId, IKlient requestingClient, int siteId);
        void Delete(long id, IKlient requestingClient, int siteId);

        /// <summary>
        /// Only ids are passed, so any order has to come from the position of each id in the array.
        /// </summary>
        void UpdateGalleryElementsOrder(long[] ids);

        GalleryElementDto GetSingleGalleryElement(long ids, int languageId, IKlient requestingClient, int siteId);
        GalleryElementDto[] GetVisibleGalleryElements(long galleryId, int languageId, IKlient requestingClient, int siteId);

        /// <summary>
        /// Takes the content length separately from the stream and returns a FileToUploadDto, the
        /// same type Create accepts.
        /// </summary>
        FileToUploadDto ReturnValidGalleryElementFileToUpload(Stream inputStream, int contentLength, string fileName);

        long[] GetAvailableVisibilityIds(IKlient requestingClient, int siteId);

        void ClearCache();

        bool DoesGalleryContainAnyElements(long galleryId);

        void FillGalleryElementsProperties(params GalleryElementDto[] galleryElements);
    }
}
