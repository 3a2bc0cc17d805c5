/*
 * Declares product-unit storage: a read with an optional filter callback and an includeUnit flag
 * that defaults to false, plus params add and delete by DTO.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.Contracts.DTOs.Product;
using System;

namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    public interface IProductUnitRepo
    {
        ProductUnitDto[] Get(Action<IFilterProductUnitDb> filterAction = null, bool includeUnit = false);
        void Add(params ProductUnitDto[] productUnitDto);
        void Delete(params ProductUnitDto[] productUnitDto);
    }
}
