/*
 * Declares discount storage: a filtered read whose filter callback defaults to null, plus
 * params-based insert, update and remove.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.Contracts.DTOs.Discount;
using System;

namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    public interface IDiscountRepo
    {
        DiscountDto[] GetFilteredDiscounts(Action<IFilterDiscountDb> filterAction = null);
        void Insert(params DiscountDto[] discounts);
        void Update(params DiscountDto[] discounts);
        void Remove(params long[] discountId);
    }
}
