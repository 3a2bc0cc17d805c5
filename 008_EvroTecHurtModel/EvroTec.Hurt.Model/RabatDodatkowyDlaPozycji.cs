/*
 * Describes one extra discount rule for a cart line. It records the module it came from, the
 * discount form, the triggering condition, the calculation mode, what the discount is computed
 * from, the amount, how and where a message is shown, its order, and whether the price after extra
 * discounts is considered. The full constructor first runs the default one and then sets every
 * property from its arguments. SposobRabatowania is the only optional argument and defaults to
 * Standardowy.
 */
using EvroTec.Hurt.Api.SdkModel.SdkEnum;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using FormaRabatowania = EvroTec.Hurt.Model.Enums.AkcjeKoszyka.FormaRabatowania;
using OdCzegoLiczyc = EvroTec.Hurt.Model.Enums.AkcjeKoszyka.OdCzegoLiczyc;

namespace EvroTec.Hurt.Model
{
    public class RabatDodatkowyDlaPozycji
    {
       

        /// <summary>
        /// Without this, SposobRabatowania would be the enum's default value rather than
        /// Standardowy.
        /// </summary>
        public RabatDodatkowyDlaPozycji()
        {
            SposobRabatowania = RabatSposob.Standardowy;
        }
        /// <summary>
        /// Chaining to this() runs the default setup first, so the sposobRabatowania argument
        /// assigned at the end is the value that sticks.
        /// </summary>
        public RabatDodatkowyDlaPozycji(
            long idModulu, FormaRabatowania formaRabatowania, Wartosc warunekNaliczeniaRabatu,
            TrybLiczeniaRabatuWKoszyku typLiczeniaRabatu, OdCzegoLiczyc jakLiczyc, decimal rabat, PokazywanieKomunikatu komunikatPozycja, 
            KomunikatRodzaj rodzaj, string komunikat, int kolejnosc, bool rozpatrujCenePoRabacieDodatkowym, RabatSposob sposobRabatowania = RabatSposob.Standardowy) : this() {
            IdModulu = idModulu;
            FormaRabatowania = formaRabatowania;
            WarunekNaliczeniaRabatu = warunekNaliczeniaRabatu;
            TypLiczeniaRabatu = typLiczeniaRabatu;
            JakLiczyc = jakLiczyc;
            Rabat = rabat;
            KomunikatPozycja = komunikatPozycja;
            Rodzaj = rodzaj;
            Komunikat = komunikat;
            Kolejnosc = kolejnosc;
            RozpatrujCenePoRabacieDodatkowym = rozpatrujCenePoRabacieDodatkowym;
            SposobRabatowania = sposobRabatowania;
        }

        public long IdModulu { get; set; }
        public FormaRabatowania FormaRabatowania { get; set; }
        public Wartosc WarunekNaliczeniaRabatu { get; set; }
        public TrybLiczeniaRabatuWKoszyku TypLiczeniaRabatu { get; set; }
        public OdCzegoLiczyc JakLiczyc { get; set; }
        public decimal Rabat { get; set; }
        public RabatSposob SposobRabatowania { get; set; }
        public PokazywanieKomunikatu KomunikatPozycja { get; set; }
        public KomunikatRodzaj Rodzaj { get; set; }
        public string Komunikat { get; set; }
        public int Kolejnosc { get; set; }

        public bool RozpatrujCenePoRabacieDodatkowym { get; set; }
    }
}
