using System;
using System.Collections.Generic;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Zamówienie złożone na platformie (z koszyka).
    /// </summary>
    public class Zamowienie : DokumentBazowy
    {
        public long KlientId { get; set; }

        public IKlient Klient { get; set; }

        public long? StatusId { get; set; }

        public string NazwaDokumentu { get; set; }

        /// <summary> Numer nadany na platformie, zanim ERP nada własny. </summary>
        public string NumerTymczasowyZamowienia { get; set; }

        public string NumerWlasnyZamowieniaKlienta { get; set; }

        public DateTime DataUtworzenia { get; set; }

        public DateTime? TerminDostawy { get; set; }

        public long WalutaId { get; set; }

        public string walutaB2b { get; set; }

        public int? PoziomCenyId { get; set; }

        public decimal WartoscNetto { get; set; }

        public decimal WartoscBrutto { get; set; }

        public string Uwagi { get; set; }

        public AddressInOrder Adres { get; set; }

        public string NazwaDostawy { get; set; }

        public string KodPunktuOdbioru { get; set; }

        public long? IdSposobuPlatnosciErp { get; set; }

        public string NazwaPlatnosci { get; set; }

        public string MagazynRealizujacy { get; set; }

        public string MagazynDlaMm { get; set; }

        public string MiejsceKosztow { get; set; }

        public string KategoriaZamowienia { get; set; }

        public string DefinicjaDokumentuErp { get; set; }

        public Dictionary<string, string> DodatkowePola { get; set; }

        public long? PracownikSkladajacyId { get; set; }

        public long[] IdRegulKtoreZostalyUruchomione { get; set; }

        public string CouponCode { get; set; }
    }
}
