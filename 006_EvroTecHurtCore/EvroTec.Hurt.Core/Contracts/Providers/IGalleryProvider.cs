/*
 * Declares create, update, delete and single read of galleries, and a dictionary of all galleries
 * narrowed by key and value filters.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Gallery;
using System.Collections.Generic;


namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IGalleryProvider
    {
        void Create(GalleryDto  gallery);
        void Delete(long id);
        void Update(GalleryDto  gallery);
        GalleryDto GetSingleGallery(long galleryId);
        Dictionary<string, string> GetAllGalleriesDictionary(List<string> keyFilter, string valueFilter);
    }
}
