/*
 * Turns a cart line into an order line for the logic layer, or leaves every property at its
 * default when built with no arguments. The copying constructor takes prices and line values as
 * they stand on the cart line and derives only the gross unit price and the currency of the money
 * values.
 */
using System;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.TypeConverter;

namespace EvroTec.Hurt.Core
{
    /// <summary>
    /// Pozycja zamówienia w warstwie logiki.
    /// </summary>
    public class ZamowieniaProduktyBLL : IPozycjaDokumentuBll
    {
        public ZamowieniaProduktyBLL()
        {
        }

        /// <summary> Pozycja zamówienia z pozycji koszyka: cena netto to cena wymuszona (przez przedstawiciela albo moduł) albo cena klienta po rabacie dodatkowym. </summary>
        public ZamowieniaProduktyBLL(Zamowienie zamowienie, KoszykPozycje pozycja)
        {
            // A null order leaves DokumentId at 0; the cart line must not be null, since its
            // members are read without checks.
            DokumentId = zamowienie?.Id ?? 0;
            ProduktId = pozycja.ProduktId;
            ProduktIdBazowy = pozycja.ProduktBazowyId;
            JednostkaMiary = pozycja.JednostkaId;
            Opis = pozycja.Opis;
            DataDodaniaProduktu = pozycja.DataDodania;
            Ilosc = pozycja.Ilosc;
            CenaNetto = pozycja.CenaNetto;
            // With no product the VAT is 0, and the gross price then equals the net one.
            Vat = pozycja.Produkt?.Vat ?? 0;
            // Gross unit price from the net one, e.g. net 9 at VAT 23: 9 * 123 / 100 = 11.07, with
            // no rounding step.
            CenaBrutto = CenaNetto * (100 + Vat) / 100;

            // Null when the product, its flat prices or the net price is missing.
            var waluta = pozycja.Produkt?.FlatCeny?.CenaNetto?.Waluta;

            // Quantity has no currency; net and gross values come from the cart line, not from
            // unit price times quantity.
            PozycjaDokumentuIlosc = new WartoscLiczbowa(pozycja.Ilosc, null);
            PozycjaDokumentuWartoscNetto = new WartoscLiczbowa(pozycja.WartoscNetto, waluta);
            PozycjaDokumentuWartoscBrutto = new WartoscLiczbowa(pozycja.WartoscBrutto, waluta);
        }

        public long Id { get; set; }

        public long DokumentId { get; set; }

        public long ProduktId { get; set; }

        public long ProduktIdBazowy { get; set; }

        public ProduktBazowy ProduktBazowy { get; set; }

        public string KodProduktu { get; set; }

        public long? JednostkaMiary { get; set; }

        public string Opis { get; set; }

        public DateTime DataDodaniaProduktu { get; set; }

        public TypPozycjiZamowienia TypPozycji { get; set; }

        public WartoscLiczbowa PozycjaDokumentuIlosc { get; set; }

        public WartoscLiczbowa PozycjaDokumentuWartoscNetto { get; set; }

        public WartoscLiczbowa PozycjaDokumentuWartoscBrutto { get; set; }

        public decimal Ilosc { get; set; }

        public decimal CenaNetto { get; set; }

        public decimal CenaBrutto { get; set; }

        public decimal Vat { get; set; }

        public string walutaB2b { get; set; }
    }
}
