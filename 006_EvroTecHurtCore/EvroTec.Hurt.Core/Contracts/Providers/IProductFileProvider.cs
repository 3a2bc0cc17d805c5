/*
 * Declares links between products and files: adding and deleting ProductFileDto entries, querying
 * them through a filter action with include options, and reading attachments and pictures of
 * products as FileDto.
 */
using EvroTec.Hurt.Api.SdkModel.Product;
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Core.Contracts.IncludeOptions.File;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs.File;
using EvroTec.Hurt.Model.Contracts.DTOs.Product;
using System;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IProductFileProvider
    {
        void Add(params ProductFileDto[] productsFiles);

        void Delete(params ProductFileDto[] productsFiles);

        /// <summary>
        /// Both arguments default to null, so a call without them passes no filter action and no
        /// include options.
        /// </summary>
        ProductFileDto[] Get(Action<IFilterProductFileDb> filterAction = null, ProductFileIncludeOptions productFileIncludeOptions = null);

        /// <summary>
        /// Takes params product ids, while GetPicturesForProduct takes a single id.
        /// </summary>
        FileDto[] GetAttachmentsForProducts(params long[] productId);

        FileDto[] GetPicturesForProduct(long productId);

        /// <summary>
        /// Do wywalenia wraz z obiektem Obrazek
        /// </summary>
        /// <param name="productId"></param>
        /// <returns></returns>
        [Obsolete("Do wywalenia wraz z obiektem Obrazek")]
        Obrazek[] GetProductFilePictures2(long productId);
    }
}
