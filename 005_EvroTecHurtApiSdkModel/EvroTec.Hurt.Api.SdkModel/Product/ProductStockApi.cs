/*
 * Stock Stan of product ProduktId in store MagazynId. Equality includes Stan, so two records with
 * the same keys but different amounts are unequal.
 */
using System;

namespace EvroTec.Hurt.Api.SdkModel.Product
{

    public  class ProductStockApi : IEquatable<ProductStockApi>
    {
        public long ProduktId { get; set; }

        public int MagazynId { get; set; }

        public decimal Stan { get; set; }

        public bool Equals(ProductStockApi other)
        {
            // A null argument throws ArgumentNullException rather than returning false.
            if (other == null) throw new ArgumentNullException(nameof(other));
            if (!ProduktId.Equals(other.ProduktId)) return false;
            if (!MagazynId.Equals(other.MagazynId)) return false;
            // decimal.Equals compares by value, so 5.0m and 5.00m count as equal.
            return Stan.Equals(other.Stan);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            unchecked
            {
                const int hashingBase = 17;
                const int hashingMultiplier = 23;

                var hash = hashingBase;
                // Uses the 17/23 scheme. For ProduktId 1 and MagazynId 2, the hash goes
                // 17*23+1=392, then 392*23+2=9018, and then Stan is mixed in.
                hash = (hash * hashingMultiplier) + ProduktId.GetHashCode();
                hash = (hash * hashingMultiplier) + MagazynId.GetHashCode();
                hash = (hash * hashingMultiplier) + Stan.GetHashCode();

                return hash;
            }
        }
    }

}
