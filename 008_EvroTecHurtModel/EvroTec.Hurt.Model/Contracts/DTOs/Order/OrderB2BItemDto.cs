/*
 * Holds one line of a B2B order and derives display values from it. The stored quantity and the
 * net and gross unit prices feed computed properties. These wrap each amount together with either
 * the unit name or the B2B currency code.
 */
using System;
using System.Collections.Generic;
using EvroTec.Hurt.Model.TypeConverter;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Order
{
    public class OrderB2BItemDto
    {
        public OrderB2BItemDto() { }

        public long Id { get; set; }
        public long ProduktId { get; set; }
        public long ProduktIdBazowy { get; set; }
        public decimal Ilosc { get; set; }
        public decimal JednostkaPrzelicznik { get; set; }
        public long DokumentId { get; set; }
        public long JednostkaMiary { get; set; }
        public decimal CenaNetto { get; set; }
        public decimal CenaBrutto { get; set; }
        /// <summary>
        /// Waluta B2B
        /// </summary>
        public string WalutaB2B { get; set; }
        /// <summary>
        /// Waluta Erp
        /// </summary>
        public long? WalutaId { get; set; }
        public string KodProduktu { get; set; }
        public long? PrzedstawicielId { get; set; }
        public string Jednostka { get; set; }
        public string Opis { get; set; }
        public string Opis2 { get; set; }
        public TypPozycjiZamowienia TypPozycji { get; set; }
        public DateTime? DataZmiany { get; set; }
        public DateTime DataDodaniaProduktu { get; set; }
        public Dictionary<string, string> PolaDodatkowe { get; set; }
        public decimal Vat { get; set; }

        public Produkt ProduktBazowy { get; set; }

        /// <summary>
        /// Each computed property builds a new value on every read; the quantity is paired with the
        /// unit name, not a currency.
        /// </summary>
        public WartoscLiczbowaZaokraglana PozycjaDokumentuIlosc => new (Ilosc, Jednostka);
        public WartoscLiczbowa PozycjaDokumentuCenaNetto => new(CenaNetto, WalutaB2B);
        public WartoscLiczbowa PozycjaDokumentuCenaBrutto => new(CenaBrutto, WalutaB2B);
        /// <summary>
        /// Line totals are quantity times unit price: Ilosc 3 and CenaNetto 10 give a net value of
        /// 30, labelled with WalutaB2B.
        /// </summary>
        public WartoscLiczbowa PozycjaDokumentuWartoscNetto => new(Ilosc * CenaNetto, WalutaB2B);
        public WartoscLiczbowa PozycjaDokumentuWartoscBrutto => new(Ilosc * CenaBrutto, WalutaB2B);
        /// <summary>
        /// VAT is the gross line value minus the net line value, cast to decimal and wrapped again
        /// with WalutaB2B.
        /// </summary>
        public WartoscLiczbowa PozycjaDokumentuWartoscVat => new((decimal)(PozycjaDokumentuWartoscBrutto - PozycjaDokumentuWartoscNetto), WalutaB2B);
    }
}
