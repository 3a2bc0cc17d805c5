/*
 * Narrows gallery element queries by gallery, visibility date and id.
 */
using System;

namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterElementGaleriiDb
    {
        IFilterElementGaleriiDb FilterByGalleryId(long galleryId);
        /// <summary>
        /// Takes one DateTime.
        /// </summary>
        IFilterElementGaleriiDb FilterByVisibleDate(DateTime dateTime);
        IFilterElementGaleriiDb FilterById(long id);
    }
}
