/*
 * Describes one unit JednostkaId of a product: whether it is the Podstawowa one, its factor
 * Przelicznik and an optional KrokDodawania. All five fields take part in equality and hashing.
 */
using System;

namespace EvroTec.Hurt.Api.SdkModel.Product
{
    public class ProductUnitApi : IEquatable<ProductUnitApi>
    {
        public long ProduktId { get; set; }

        public long JednostkaId { get; set; }

        public bool Podstawowa { get; set; }

        public decimal Przelicznik { get; set; }

        public decimal? KrokDodawania { get; set; }

        public ProductUnitApi()
        {
            // Defaulting to 1 means an object built without arguments has a factor of 1, not 0.
            Przelicznik = 1;
        }

        /// <summary>
        /// When omitted, the optional parameters give the same factor of 1 and leave KrokDodawania
        /// null.
        /// </summary>
        public ProductUnitApi(long produktId, long jednostkaId, bool podstawowa, decimal przelicznik = 1,
            decimal? krokDodawania = null)
        {
            ProduktId = produktId;
            JednostkaId = jednostkaId;
            Podstawowa = podstawowa;
            Przelicznik = przelicznik;
            KrokDodawania = krokDodawania;
        }

        public bool Equals(ProductUnitApi other)
        {
            // A null argument throws ArgumentNullException.
            if (other == null) throw new ArgumentNullException(nameof(other));
            if (!ProduktId.Equals(other.ProduktId)) return false;
            if (!JednostkaId.Equals(other.JednostkaId)) return false;
            if (!Podstawowa.Equals(other.Podstawowa)) return false;
            if (!Przelicznik.Equals(other.Przelicznik)) return false;
            // For nullable decimals, two nulls are equal, but null and a value are not.
            return KrokDodawania.Equals(other.KrokDodawania);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hash = ProduktId.GetHashCode();
                hash = (hash * 397) ^ JednostkaId.GetHashCode();
                hash = (hash * 397) ^ Podstawowa.GetHashCode();
                hash = (hash * 397) ^ Przelicznik.GetHashCode();
                // A null KrokDodawania hashes to 0, so the XOR leaves the hash at the previous
                // value times 397.
                hash = (hash * 397) ^ KrokDodawania.GetHashCode();
                return hash;
            }
        }
    }
}
