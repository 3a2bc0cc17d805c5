/*
 * Fluent filter for product-unit records: by base-unit flag, by product ids, by unit ids, or by
 * active units only.
 */
namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterProductUnitDb
    {
        IFilterProductUnitDb IsBaseProductUnit(bool isbasePRoductUnit);
        IFilterProductUnitDb OnlyWithProductId(params long[] ids);
        IFilterProductUnitDb OnlyWithUnitId(params long[] ids);
        IFilterProductUnitDb OnlyWithActiveUnits();
    }
}
