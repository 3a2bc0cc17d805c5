/*
 * A cart line that OrmLite stores in the KoszykPozycje table, holding the product, quantity, unit
 * and any forced or offer prices. Members marked [Ignore] are not columns. The computed properties
 * turn the attached Produkt's unit conversion factor, price and VAT into a base-unit quantity, a
 * net price and rounded net and gross values, so they depend on Produkt being set. The copy
 * constructor lets derived lines such as KoszykPozycjaWyliczonaCenaBLL start from an existing line
 * and then swap the product.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web;
using ServiceStack.DataAnnotations;

namespace EvroTec.Hurt.Core.ModelBLL
{
    /// <summary>
    /// Pozycja koszyka (tabela KoszykPozycje); pola [Ignore] uzupełnia koszyk przy pobraniu.
    /// </summary>
    public class KoszykPozycje : Interfejsy.IKoszykPozycja
    {
        public KoszykPozycje()
        {
        }

        /// <summary>
        /// Builds a new line for saving. Id, Hash, TypPozycji, the dates and every price field keep
        /// their defaults.
        /// </summary>
        public KoszykPozycje(long produktId, long produktBazowyId, decimal ilosc, long? jednostkaId, long koszykId)
        {
            ProduktId = produktId;
            ProduktBazowyId = produktBazowyId;
            Ilosc = ilosc;
            JednostkaId = jednostkaId;
            KoszykId = koszykId;
        }

        /// <summary>
        /// Copies every property, including the [Ignore] ones. Arrays, lists and Produkt are
        /// assigned by reference, so the copy and the source share them. A property added to the
        /// class must also be added here, or copies will lose it.
        /// </summary>
        public KoszykPozycje(KoszykPozycje wzor)
        {
            Id = wzor.Id;
            KoszykId = wzor.KoszykId;
            ProduktId = wzor.ProduktId;
            ProduktBazowyId = wzor.ProduktBazowyId;
            Ilosc = wzor.Ilosc;
            JednostkaId = wzor.JednostkaId;
            Hash = wzor.Hash;
            TypPozycji = wzor.TypPozycji;
            DataDodania = wzor.DataDodania;
            DataZmiany = wzor.DataZmiany;
            Opis = wzor.Opis;
            PrzedstawicielId = wzor.PrzedstawicielId;
            DodajaceZadanie = wzor.DodajaceZadanie;
            PartiaId = wzor.PartiaId;
            WymuszonaCenaNettoModul = wzor.WymuszonaCenaNettoModul;
            WymuszonaCenaNettoPrzedstawiciel = wzor.WymuszonaCenaNettoPrzedstawiciel;
            OfertaPozycjaCenaBazowa = wzor.OfertaPozycjaCenaBazowa;
            OfertaPozycjaNarzut = wzor.OfertaPozycjaNarzut;
            OfertaPozycjaCenaDlaKlienta = wzor.OfertaPozycjaCenaDlaKlienta;
            Indywidualizacja = wzor.Indywidualizacja;
            RabatDodatkowy = wzor.RabatDodatkowy;
            DodatkoweRabaty = wzor.DodatkoweRabaty;
            KomunikatyUstawionePrzezZadaniaDlaPozycji = wzor.KomunikatyUstawionePrzezZadaniaDlaPozycji;
            Produkt = wzor.Produkt;
        }

        /// <summary>
        /// The database assigns Id on insert, so a line built with the constructors has Id 0 until
        /// it is saved.
        /// </summary>
        [AutoIncrement]
        public long Id { get; set; }

        public long KoszykId { get; set; }

        public long ProduktId { get; set; }

        public long ProduktBazowyId { get; set; }

        public decimal Ilosc { get; set; }

        public long? JednostkaId { get; set; }

        /// <summary> Wyróżnik pozycji tego samego produktu (np. inna indywidualizacja albo pozycja dodana przez regułę). </summary>
        public int? Hash { get; set; }

        public TypPozycjiKoszyka TypPozycji { get; set; }

        public DateTime DataDodania { get; set; }

        public DateTime DataZmiany { get; set; }

        public string Opis { get; set; }

        public long? PrzedstawicielId { get; set; }

        /// <summary> Id reguły koszyka, która dodała pozycję. </summary>
        public long? DodajaceZadanie { get; set; }

        public long? PartiaId { get; set; }

        public decimal? WymuszonaCenaNettoModul { get; set; }

        public decimal? WymuszonaCenaNettoPrzedstawiciel { get; set; }

        public decimal? OfertaPozycjaCenaBazowa { get; set; }

        /// <summary> Narzut (procent) oferty na pozycji. </summary>
        public decimal? OfertaPozycjaNarzut { get; set; }

        public decimal? OfertaPozycjaCenaDlaKlienta { get; set; }

        [Ignore]
        public IndividualizationValue[] Indywidualizacja { get; set; }

        [Ignore]
        public decimal RabatDodatkowy { get; set; }

        [Ignore]
        public List<RabatDodatkowyDlaPozycji> DodatkoweRabaty { get; set; }

        [Ignore]
        public List<Komunikat> KomunikatyUstawionePrzezZadaniaDlaPozycji { get; set; }

        [Ignore]
        public ProduktKlienta Produkt { get; set; }

        /// <summary> Ilość przeliczona przez przelicznik wybranej jednostki na jednostkę podstawową produktu. </summary>
        public decimal IloscWJednostcePodstawowej
        {
            get
            {
                // If Produkt is null, has no units, or has no unit matching JednostkaId (including
                // when JednostkaId is null), Ilosc is returned unchanged. Example: Ilosc 3 in a
                // unit with Przelicznik 12 gives 36.
                var jednostka = Produkt?.Jednostki?.FirstOrDefault(x => x.Id == JednostkaId);
                return jednostka == null ? Ilosc : Ilosc * jednostka.Przelicznik;
            }
        }

        /// <summary> Cena netto: wymuszona (przez przedstawiciela albo moduł) albo cena klienta (FlatCeny) po rabacie dodatkowym. </summary>
        public decimal CenaNetto => WymuszonaCenaNettoPrzedstawiciel ?? WymuszonaCenaNettoModul
            ?? (Produkt?.FlatCeny?.CenaNettoDokladna ?? 0) * (100 - RabatDodatkowy) / 100;

        /// <summary>
        /// CenaNetto takes the representative's forced price first, then the module's, then the
        /// FlatCeny price reduced by RabatDodatkowy percent, and 0 when there is no product.
        /// Example: price 10 and discount 15 give 8.5, and with 36 base units the value is 306.00.
        /// Midpoints round away from zero, so 1.005 becomes 1.01.
        /// </summary>
        public decimal WartoscNetto => Math.Round(CenaNetto * IloscWJednostcePodstawowej, 2, MidpointRounding.AwayFromZero);

        /// <summary>
        /// VAT is applied to the unrounded net amount and rounded once. A line with no Produkt gets
        /// VAT 0, so its gross equals its net. Example: 306 at 23% VAT gives 376.38.
        /// </summary>
        public decimal WartoscBrutto => Math.Round(CenaNetto * IloscWJednostcePodstawowej * (100 + (Produkt?.Vat ?? 0)) / 100, 2, MidpointRounding.AwayFromZero);
    }
}
