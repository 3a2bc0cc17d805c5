/*
 * Narrows document product queries by product, unit, product type, document and id.
 */
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterDocumentProductDb
    {
        /// <summary>
        /// Product and unit ids are long?, so the arrays may contain null entries.
        /// </summary>
        IFilterDocumentProductDb FilterByProductIds(params long?[] productIds);

        IFilterDocumentProductDb FilterByUnitIds(params long?[] unitIds);

        /// <summary>
        /// The product type is nullable, so null can be passed.
        /// </summary>
        IFilterDocumentProductDb FilterByProductType(TypProduktu? productType);

        IFilterDocumentProductDb FilterByDocumentIds(params long[] documentIds);

        IFilterDocumentProductDb FilterByIds(params long[] ids);
    }
}
