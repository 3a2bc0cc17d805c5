/*
 * Contract for product units: fetch all, add or delete one or more, group the units by product id,
 * or map each product id to its base unit.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Product;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IProductUnitProvider
    {
        ProductUnitDto[] Get();
        void Add(params ProductUnitDto[] productUnitDto);
        void Delete(params ProductUnitDto[] productUnitDto);
        Dictionary<long, ProductUnitDto[]> GetProductsUnitsGroupedByProductId();
        Dictionary<long, ProductUnitDto> GetProductBaseUnits();
    }
}
