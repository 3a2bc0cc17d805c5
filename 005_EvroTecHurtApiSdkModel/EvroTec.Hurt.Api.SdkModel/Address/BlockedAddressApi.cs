/*
 * Pairs a client id with an address id and compares pairs by both values.
 */
using System;

namespace EvroTec.Hurt.Api.SdkModel.Address
{
    public class BlockedAddressApi : IEquatable<BlockedAddressApi>
    {
        public long ClientId { get; set; }

        public long AddressId { get; set; }


        public bool Equals(BlockedAddressApi other)
        {
            // A null argument throws ArgumentNullException instead of returning false.
            if (other == null)
                throw new ArgumentNullException(nameof(other));

            return ClientId == other.ClientId && AddressId == other.AddressId;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Example: ClientId 1 and AddressId 2 give 397 ^ 2 = 399.
                return (ClientId.GetHashCode() * 397) ^ AddressId.GetHashCode();
            }
        }
    }
}
