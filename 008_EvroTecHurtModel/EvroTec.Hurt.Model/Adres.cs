/*
 * Address record that can be built empty or copied property by property from another address, with
 * nullable country and region ids, coordinates and creation date.
 */
using System;
using EvroTec.Hurt.Api.SdkModel.Address;

namespace EvroTec.Hurt.Model
{
    public class Adres
    {
        public Adres()
        {
        }

        /// <summary>
        /// Copies each property one by one, so a property added to the class must also be added
        /// here or copies will lose it; a null argument throws NullReferenceException on the first
        /// read.
        /// </summary>
        public Adres(Adres adres)
        {
            Id = adres.Id;
            Nazwa = adres.Nazwa;
            Ulica = adres.Ulica;
            NrDomu = adres.NrDomu;
            NrLokalu = adres.NrLokalu;
            KodPocztowy = adres.KodPocztowy;
            Miasto = adres.Miasto;
            Telefon = adres.Telefon;
            Email = adres.Email;
            Nip = adres.Nip;
            KrajId = adres.KrajId;
            Kraj = adres.Kraj;
            RegionId = adres.RegionId;
            Region = adres.Region;
            Lat = adres.Lat;
            Lon = adres.Lon;
            DataDodania = adres.DataDodania;
            ParentTyp = adres.ParentTyp;
        }

        public long Id { get; set; }

        public string Nazwa { get; set; }

        public string Ulica { get; set; }

        public string NrDomu { get; set; }

        public string NrLokalu { get; set; }

        public string KodPocztowy { get; set; }

        public string Miasto { get; set; }

        public string Telefon { get; set; }

        public string Email { get; set; }

        public string Nip { get; set; }

        public long? KrajId { get; set; }

        /// <summary>
        /// Kept next to KrajId and filled separately, so the object and the id can disagree if only
        /// one is set.
        /// </summary>
        public CountryDto Kraj { get; set; }

        public long? RegionId { get; set; }

        public RegionDto Region { get; set; }

        public decimal? Lat { get; set; }

        public decimal? Lon { get; set; }

        public DateTime? DataDodania { get; set; }

        /// <summary> Typ obiektu, do którego należy adres (np. klient). </summary>
        public Type ParentTyp { get; set; }
    }
}
