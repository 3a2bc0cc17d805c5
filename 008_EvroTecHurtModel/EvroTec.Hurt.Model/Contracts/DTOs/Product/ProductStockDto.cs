/*
 * Holds the stock quantity of one product in one warehouse and compares it field by field with the
 * API stock model.
 */
using EvroTec.Hurt.Api.SdkModel.Product;
using System;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Product
{
    public class ProductStockDto : IEquatable<ProductStockApi>
    {
        public long ProduktId { get; set; }
        public int MagazynId { get; set; }
        public decimal Stan { get; set; }

        public bool Equals(ProductStockApi other)
        {
            // A null argument throws instead of returning false, so callers must check for null
            // first.
            if (other == null)
            {
                throw new ArgumentNullException(nameof(other));
            }

            // All three values must match: same product and warehouse with a different quantity
            // returns false.
            if (ProduktId.Equals(other.ProduktId))
            {
                if (MagazynId.Equals(other.MagazynId))
                {
                    return Stan.Equals(other.Stan);
                }
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Starts from 391 (17 * 23) and folds in each field with multiplier 23; int overflow
            // wraps in the default unchecked context.
            int prime = 17 * 23;
            return ((prime + ProduktId.GetHashCode()) * 23 + MagazynId.GetHashCode()) * 23 + Stan.GetHashCode();
        }

    }
}
