/*
 * Links a file to a product and marks whether it is the main file. Equality and hashing cover all
 * three fields.
 */
using System;

namespace EvroTec.Hurt.Api.SdkModel.Product
{
    public class ProductFileApi : IEquatable<ProductFileApi>
    {
        public long ProductId { get; set; }
        public int FileId { get; set; }
        public bool Main { get; set; }



        /// <summary>
        /// Links with the same product and file are unequal when only Main differs. A null argument
        /// throws.
        /// </summary>
        public bool Equals(ProductFileApi other)
        {
            if (other == null) throw new ArgumentNullException(nameof(other));
            if (!ProductId.Equals(other.ProductId)) return false;
            if (!Main.Equals(other.Main)) return false;
            return FileId.Equals(other.FileId);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Each step multiplies the running hash by 397 and XORs in the next field. Main
                // adds 1 for true and 0 for false.
                var hash = ProductId.GetHashCode();
                hash = (hash * 397) ^ FileId.GetHashCode();
                hash = (hash * 397) ^ Main.GetHashCode();
                return hash;
            }
        }
    }
}
