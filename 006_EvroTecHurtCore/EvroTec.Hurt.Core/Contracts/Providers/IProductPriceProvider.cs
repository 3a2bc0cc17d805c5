/*
 * Reports whether flat prices or price gradations exist, and returns the price levels keyed by
 * int.
 */
using EvroTec.Hurt.Model;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IProductPriceProvider
    {
        bool HasFlatCeny();
        bool HasPriceGradations();
        Dictionary<int, PoziomCenowy> GetPriceLevelsDictionary();
    }
}
