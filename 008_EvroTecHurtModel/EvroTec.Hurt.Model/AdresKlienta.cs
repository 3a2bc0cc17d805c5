/*
 * Maps a client address between the legacy address model and AddressDto in both directions. Copy
 * constructors carry the address type over a base copy, while the AddressDto constructor sets
 * every field by hand. The address type has no DTO field of its own: it is folded into
 * OneTimeAddress one way and rebuilt from it the other way. So a type other than Jednorazowy comes
 * back as Zamiennik after a round trip.
 */
using ServiceStack.DataAnnotations;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using System;

namespace EvroTec.Hurt.Model
{
    [Obsolete("W Przyszłości przechodzimy na AddressDto")]
    [Alias("Adres")]
    public class AdresKlienta : Adres
    {
        [WidoczneListaAdmin(true, true, true, true, true)]
        [FriendlyName("Typ adresu")]
        [ForceSerialize]
        [Ignore]
        public TypAdresu TypAdresu { get; set; }

        [WidoczneListaAdmin(true, true, false, false, true)]
        [Ignore]
        public long IdAdresuKlienta { get; set; }

        public AdresKlienta() { }

        public AdresKlienta(AdresKlienta adres) : base(adres)
        {
            TypAdresu = adres.TypAdresu;
        }

        /// <summary>
        /// Wraps a plain Adres, whose type is not stored on it, with a type the caller chooses.
        /// </summary>
        public AdresKlienta(Adres adres, TypAdresu typAdresu) : base(adres)
        {
            TypAdresu = typAdresu;
        }

        public AdresKlienta(AddressDto addressDto)
        {
            Id = addressDto.Id;
            Ulica = addressDto.Street;
            KodPocztowy = addressDto.PostalCode;
            Miasto = addressDto.City;
            Telefon = addressDto.Phone;
            Email = addressDto.Email;
            KrajId = addressDto.CountryId;
            Kraj = addressDto.Country;
            RegionId = addressDto.RegionId;
            Region = addressDto.Region;
            Nazwa = addressDto.Name;
            Lat = addressDto.Lat;
            Lon = addressDto.Lon;
            DataDodania = addressDto.CreatedDate;
            NrDomu = addressDto.HomeNumber;
            NrLokalu = addressDto.LocalNumber;
            Nip = addressDto.Nip;
            // An AddressDto with OneTimeAddress true gives Jednorazowy. False always gives
            // Zamiennik, whatever the type was before.
            TypAdresu = addressDto.OneTimeAddress ? TypAdresu.Jednorazowy : TypAdresu.Zamiennik;
            // Resolved from a name string at runtime. Type.GetType returns null if that assembly
            // cannot be loaded.
            ParentTyp = Type.GetType("EvroTec.Hurt.Core.Klient, EvroTec.Hurt.Core");
        }

        public AddressDto GetAsAddressDto()
        {
            return new AddressDto
            {
                Id = Id,
                Street = Ulica,
                PostalCode = KodPocztowy,
                City = Miasto,
                Phone = Telefon,
                Email = Email,
                CountryId = KrajId,
                Country = Kraj,
                RegionId = RegionId,
                Region = Region,
                Name = Nazwa,
                Lat = Lat,
                Lon = Lon,
                CreatedDate = DataDodania,
                HomeNumber = NrDomu,
                LocalNumber = NrLokalu,
                OneTimeAddress =  TypAdresu == TypAdresu.Jednorazowy,
                Active = true,
                Nip = Nip,
            };
        }
    }
}
