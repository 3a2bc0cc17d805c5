/*
 * Links a product to a feature through their two ids. Equality and hashing both use the pair of
 * ids, so links with the same pair match.
 */
using System;

namespace EvroTec.Hurt.Api.SdkModel.Product
{
    public class ProductFeatureApi : IEquatable<ProductFeatureApi>
    {
        public long CechaId { get; set; }

        public long ProduktId { get; set; }

        public ProductFeatureApi()
        { }

        public ProductFeatureApi(long idProduktu, long idCechy)
        {           
            ProduktId = idProduktu;
            CechaId = idCechy;
        }

        /// <summary>
        /// Copies both ids; passing null throws NullReferenceException.
        /// </summary>
        public ProductFeatureApi(ProductFeatureApi other)
        {
            ProduktId = other.ProduktId;
            CechaId = other.CechaId;
        }

        /// <summary>
        /// A null argument throws ArgumentNullException instead of returning false.
        /// </summary>
        public bool Equals(ProductFeatureApi other)
        {
            if (other == null) throw new ArgumentNullException(nameof(other));

            if (!CechaId.Equals(other.CechaId)) return false;
            return ProduktId.Equals(other.ProduktId);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Multiplying by 397 before the XOR makes swapped ids hash differently. For
                // example, CechaId 1 and ProduktId 2 give 397^2=399, while 2 and 1 give 794^1=795.
                return (CechaId.GetHashCode() * 397) ^ ProduktId.GetHashCode();
            }
        }
    }
}
