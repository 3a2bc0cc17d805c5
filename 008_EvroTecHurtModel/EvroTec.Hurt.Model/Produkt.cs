/*
 * Plain data holder for one product. It holds codes, visibility, minimum stock, VAT, five
 * description pairs, generic text and number fields, and unit, collective and pallet packaging
 * dimensions. It also holds a point price, a required licence, a recurring-delivery option and
 * timestamps. It has no methods or initializers. Reference properties and nullable numbers
 * therefore start as null, non-nullable numbers start at 0 and flags at false, and DataDodania and
 * Aktualizacja read DateTime.MinValue until they are assigned.
 */
using System;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model
{
    public class Produkt
    {
        public long Id { get; set; }

        public string Nazwa { get; set; }

        public string Kod { get; set; }

        public string KodKreskowy { get; set; }

        /// <summary> Dodatkowe kody produktu (np. EAN opakowań) zapisane w jednym tekście </summary>
        public string DodatkoweKodyString { get; set; }

        public bool Widoczny { get; set; }

        public decimal? StanMin { get; set; }

        /// <summary>
        /// Nullable, so null (no rate stored) stays distinct from a 0% rate, and readers must
        /// handle both cases.
        /// </summary>
        public decimal? Vat { get; set; }

        public string PKWiU { get; set; }

        public string Opis { get; set; }

        public string OpisKrotki { get; set; }

        public string Opis2 { get; set; }

        public string OpisKrotki2 { get; set; }

        public string Opis3 { get; set; }

        public string OpisKrotki3 { get; set; }

        public string Opis4 { get; set; }

        public string OpisKrotki4 { get; set; }

        public string Opis5 { get; set; }

        public string OpisKrotki5 { get; set; }

        public string PoleTekst1 { get; set; }

        public string PoleTekst2 { get; set; }

        public string PoleTekst3 { get; set; }

        public string PoleTekst4 { get; set; }

        public string PoleTekst5 { get; set; }

        /// <summary>
        /// The PoleLiczba fields are decimals while the KolumnaLiczba fields below are ints. They
        /// are separate properties, and nothing here copies values between the two sets.
        /// </summary>
        public decimal? PoleLiczba1 { get; set; }

        public decimal? PoleLiczba2 { get; set; }

        public decimal? PoleLiczba3 { get; set; }

        public decimal? PoleLiczba4 { get; set; }

        public decimal? PoleLiczba5 { get; set; }

        public decimal? KaucjaCenaPLN { get; set; }

        public string Rodzina { get; set; }

        public bool Ojciec { get; set; }

        public string Www { get; set; }

        public decimal? Waga { get; set; }

        public int? KolumnaLiczba1 { get; set; }

        public int? KolumnaLiczba2 { get; set; }

        public int? KolumnaLiczba3 { get; set; }

        public int? KolumnaLiczba4 { get; set; }

        public int? KolumnaLiczba5 { get; set; }

        public string KolumnaTekst1 { get; set; }

        public string KolumnaTekst2 { get; set; }

        public string KolumnaTekst3 { get; set; }

        public string KolumnaTekst4 { get; set; }

        public string KolumnaTekst5 { get; set; }

        /// <summary>
        /// Not nullable: a product whose minimum quantity was never set reads 0 here, not null.
        /// </summary>
        public decimal IloscMinimalna { get; set; }

        public long? PrzedstawicielId { get; set; }

        public string PopupTekst { get; set; }

        public string PopupKomunikat { get; set; }

        public string Dostawa { get; set; }

        public bool WymaganeOz { get; set; }

        public TypProduktu Typ { get; set; }

        public DateTime DataDodania { get; set; }

        public int? StatusUkryty { get; set; }

        public decimal? Objetosc { get; set; }

        public long? MenagerId { get; set; }

        /// <summary>
        /// Nullable enum: null means no level was assigned, which is distinct from every defined
        /// AccesLevel value, including the one numbered 0.
        /// </summary>
        public AccesLevel? Widocznosc { get; set; }

        public bool NiePodlegaRabatowaniu { get; set; }

        public string MetaOpis { get; set; }

        public string MetaSlowaKluczowe { get; set; }

        public decimal? OpPaletaIloscNaWarstwie { get; set; }

        public decimal? OpPaletaIloscWOpakowaniu { get; set; }

        public decimal? OpPaletaGlebokosc { get; set; }

        public decimal? OpPaletaSzerokosc { get; set; }

        public decimal? OpPaletaWysokosc { get; set; }

        public decimal? OpPaletaWaga { get; set; }

        public decimal? OpJednostkoweGlebokosc { get; set; }

        public decimal? OpJednostkoweSzerokosc { get; set; }

        public decimal? OpJednostkoweWysokosc { get; set; }

        public decimal? OpZbiorczeGlebokosc { get; set; }

        public decimal? OpZbiorczeSzerokosc { get; set; }

        public decimal? OpZbiorczeWysokosc { get; set; }

        public decimal? OpZbiorczeObjetosc { get; set; }

        public decimal? OpZbiorczeWaga { get; set; }

        public decimal? OpZbiorczeIloscWOpakowaniu { get; set; }

        public decimal? CenaWPunktach { get; set; }

        public string WymaganaKoncesja { get; set; }

        public bool Abstrakcyjny { get; set; }

        public string DaneDlaProduktowWirtualnych { get; set; }

        public bool WyborZPartii { get; set; }

        public DostawaCykliczna? DostawaCykliczna { get; set; }

        public DateTime Aktualizacja { get; set; }
    }
}
