/*
 * Narrows product-file link queries by file id sign, file id, product id and file type.
 */
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterProductFileDb
    {
        /// <summary>
        /// The negative and positive file-id variants take no arguments.
        /// </summary>
        IFilterProductFileDb OnlyWithNegativeFilesIds();

        IFilterProductFileDb OnlyWithPositiveFilesIds();

        IFilterProductFileDb OnlyWithFilesIdsIn(params int[] filesIds);
        IFilterProductFileDb OnlyWithProductsIdsIn(params long[] productIds);

        /// <summary>
        /// In and NotIn take the same params RodzajPliku[].
        /// </summary>
        IFilterProductFileDb OnlyWithFileTypeIn(params RodzajPliku[] fileType);

        IFilterProductFileDb OnlyWithFileTypeNotIn(params RodzajPliku[] fileType);
    }
}
