/*
 * Holds an address as copied into an order, with the country symbol and region name kept as text
 * instead of ids or objects. The copy constructor flattens an AddressDto into this shape. Equals
 * and GetHashCode then compare these text values, so two order addresses match by content.
 */
using System;

namespace EvroTec.Hurt.Api.SdkModel.Address
{
    public class AddressInOrder : AddressBaseDto, IEquatable<AddressInOrder>
    {
        public AddressInOrder()
        {
        }

        /// <summary>
        /// A null addressDto throws NullReferenceException on the first property read. Active,
        /// CountryId, RegionId, Lat and Lon are not carried over. A missing Country or Region
        /// leaves its text field null.
        /// </summary>
        public AddressInOrder(AddressDto addressDto)
        {
            this.Id = addressDto.Id;
            this.Name = addressDto.Name;
            this.City = addressDto.City;
            this.CountrySymbol = addressDto.Country != null ? addressDto.Country.Symbol : null;
            this.RegionName = addressDto.Region != null ? addressDto.Region.Name : null;
            this.OneTimeAddress = addressDto.OneTimeAddress;
            this.PostalCode = addressDto.PostalCode;
            this.Phone = addressDto.Phone;
            this.Nip = addressDto.Nip;
            this.Email = addressDto.Email;
            this.HomeNumber = addressDto.HomeNumber;
            this.LocalNumber = addressDto.LocalNumber;
            this.Street = addressDto.Street;
        }

        public string CountrySymbol { get; set; }

        public string RegionName { get; set; }

        public bool Equals(AddressInOrder other)
        {
            if (other == null)
            {
                return false;
            }

            // Every field here is compared after Trim except FullStreet. Each nested step returns
            // false at the first mismatch, and Id is never compared.
            if (string.Equals(this.Name?.Trim(), other.Name?.Trim()))
            {
                if (string.Equals(this.CountrySymbol?.Trim(), other.CountrySymbol?.Trim()))
                {
                    if (string.Equals(this.RegionName?.Trim(), other.RegionName?.Trim()) && string.Equals(this.FullStreet, other.FullStreet))
                    {
                        if (string.Equals(this.City?.Trim(), other.City?.Trim()))
                        {
                            if (string.Equals(this.PostalCode?.Trim(), other.PostalCode?.Trim()))
                            {
                                if (string.Equals(this.Phone?.Trim(), other.Phone?.Trim()))
                                {
                                    if (string.Equals(this.Nip?.Trim(), other.Nip?.Trim()))
                                    {
                                        return string.Equals(this.Email?.Trim(), other.Email?.Trim());
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Uses only CountrySymbol, City and PostalCode, all trimmed and all checked in
                // Equals, so equal instances share a hash. A null field adds 0.
                var hash = CountrySymbol?.Trim().GetHashCode() ?? 0;
                hash = (hash * 397) ^ (City?.Trim().GetHashCode() ?? 0);
                hash = (hash * 397) ^ (PostalCode?.Trim().GetHashCode() ?? 0);
                return hash;
            }
        }
    }
}
