/*
 * Models a stored address: country and region ids, coordinates, a creation date and optional
 * Country and Region objects, on top of the shared base fields. Equals treats two addresses as
 * equal when their ids and their trimmed name, street and contact fields match. GetHashCode hashes
 * only fields that Equals also compares, so equal instances always share a hash. ToString joins
 * the fields into one readable line.
 */
using System;

namespace EvroTec.Hurt.Api.SdkModel.Address
{
    public class AddressDto : AddressBaseDto, IEquatable<AddressDto>
    {
        public AddressDto()
        {
        }

        /// <summary>
        /// Copies each argument straight into its property. Active stays true from its initializer.
        /// Lat, Lon, CreatedDate and the Country and Region objects stay null, so CountryId can be
        /// set with no matching Country.
        /// </summary>
        public AddressDto(long id, string street, string homeNumber, string postalCode, string city, long? countryId, long? regionId, string phone, string name, string email, string localNumber, string nip)
            : this()
        {
            Id = id;
            Street = street;
            HomeNumber = homeNumber;
            PostalCode = postalCode;
            City = city;
            CountryId = countryId;
            RegionId = regionId;
            Phone = phone;
            Name = name;
            Email = email;
            LocalNumber = localNumber;
            Nip = nip;
        }

        public bool Active { get; set; } = true;

        public long? CountryId { get; set; }

        public long? RegionId { get; set; }

        public decimal? Lat { get; set; }

        public decimal? Lon { get; set; }

        public DateTime? CreatedDate { get; set; }

        public CountryDto Country { get; set; }

        public RegionDto Region { get; set; }

        public bool Equals(AddressDto other)
        {
            if (other == null)
            {
                return false;
            }

            // Id, Active, Lat, Lon and CreatedDate are ignored here. Strings are trimmed before
            // comparing, except FullStreet. Null equals only null, so a null City differs from an
            // empty one.
            if (CountryId == other.CountryId && RegionId == other.RegionId)
            {
                if (string.Equals(this.Name?.Trim(), other.Name?.Trim()) && string.Equals(this.FullStreet, other.FullStreet))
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

            return false;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hash = CountryId.GetHashCode();
                hash = (hash * 397) ^ RegionId.GetHashCode();
                hash = (hash * 397) ^ (City?.Trim().GetHashCode() ?? 0);
                hash = (hash * 397) ^ (PostalCode?.Trim().GetHashCode() ?? 0);
                return hash;
            }
        }

        /// <summary>
        /// Zwraca dokładny adres w formacie "Name, FullStreet, City PostalCode, Country, Region, Phone, Email"
        /// </summary>
        public override string ToString()
        {
            // Null parts concatenate as empty text. Replace removes one empty gap and TrimEnd
            // drops trailing separators. For example, with Phone and Email null, "…, Region, , "
            // becomes "…, Region,  " and then "…, Region".
            return (this.Name + ", " + this.FullStreet + ", " + this.City + " " + this.PostalCode + ", " + this.Country?.Name + ", " + this.Region?.Name + ", " + this.Phone + ", " + this.Email).Replace(", ,", ", ").TrimEnd(' ', ',');
        }
    }
}
