using EvroTec.Hurt.Api.SdkModel.Address;

namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Dane firmy - właściciela platformy (sprzedawcy na dokumentach).
    /// </summary>
    public class WlascicielPlatformy
    {
        public string Nazwa { get; set; }

        public string NIP { get; set; }

        /// <summary> NIP z prefiksem kraju UE. </summary>
        public string NIPEU { get; set; }

        public bool ZarejestrowanyWEU { get; set; }

        public string UlicaNr { get; set; }

        public string KodPocztowy { get; set; }

        public string Miasto { get; set; }

        public CountryDto Kraj { get; set; }

        public string Email { get; set; }

        public string NumerTelefonu { get; set; }

        public string Iln { get; set; }

        /// <summary> Symbol firmy w wymianie EDI. </summary>
        public string SymbolDoWymianyEDI { get; set; }
    }
}
