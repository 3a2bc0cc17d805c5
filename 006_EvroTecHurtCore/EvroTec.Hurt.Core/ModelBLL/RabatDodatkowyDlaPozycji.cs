/*
 * Holds the settings of one additional discount for a cart line: the module it comes from, how and
 * from which base it is computed, its amount, the message shown with it and its order among other
 * discounts.
 */
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Enums.AkcjeKoszyka;

namespace EvroTec.Hurt.Core.ModelBLL
{
    public class RabatDodatkowyDlaPozycji
    {
        /// <summary>
        /// Defaults the discount method to percent, so an object filled only through setters or a
        /// deserializer treats Rabat as a percentage until SposobRabatowania is set.
        /// </summary>
        public RabatDodatkowyDlaPozycji()
        {
            this.SposobRabatowania = RabatSposob.Procent;
        }

        /// <summary>
        /// Chains to the parameterless constructor and then sets every property; sposobRabatowania
        /// is optional and defaults to percent.
        /// </summary>
        public RabatDodatkowyDlaPozycji(long idModulu, FormaRabatowania formaRabatowania, Wartosc warunekNaliczeniaRabatu, TrybLiczeniaRabatuWKoszyku typLiczeniaRabatu, OdCzegoLiczyc jakLiczyc, decimal rabat, PokazywanieKomunikatu komunikatPozycja, KomunikatRodzaj rodzaj, string komunikat, int kolejnosc, bool rozpatrujCenePoRabacieDodatkowym, RabatSposob sposobRabatowania = RabatSposob.Procent)
            : this()
        {
            this.IdModulu = idModulu;
            this.FormaRabatowania = formaRabatowania;
            this.WarunekNaliczeniaRabatu = warunekNaliczeniaRabatu;
            this.TypLiczeniaRabatu = typLiczeniaRabatu;
            this.JakLiczyc = jakLiczyc;
            this.Rabat = rabat;
            this.KomunikatPozycja = komunikatPozycja;
            this.Rodzaj = rodzaj;
            this.Komunikat = komunikat;
            this.Kolejnosc = kolejnosc;
            this.RozpatrujCenePoRabacieDodatkowym = rozpatrujCenePoRabacieDodatkowym;
            this.SposobRabatowania = sposobRabatowania;
        }

        public long IdModulu { get; set; }

        public FormaRabatowania FormaRabatowania { get; set; }

        public Wartosc WarunekNaliczeniaRabatu { get; set; }

        public TrybLiczeniaRabatuWKoszyku TypLiczeniaRabatu { get; set; }

        public OdCzegoLiczyc JakLiczyc { get; set; }

        /// <summary>
        /// The discount amount; SposobRabatowania decides whether it is read as a percentage or
        /// another kind of value.
        /// </summary>
        public decimal Rabat { get; set; }

        public RabatSposob SposobRabatowania { get; set; }

        public PokazywanieKomunikatu KomunikatPozycja { get; set; }

        public KomunikatRodzaj Rodzaj { get; set; }

        public string Komunikat { get; set; }

        public int Kolejnosc { get; set; }

        public bool RozpatrujCenePoRabacieDodatkowym { get; set; }
    }
}
