using System.Collections.Generic;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Model.Interfaces;
using System;
using EvroTec.Hurt.Core.BLL.Web;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.TypeConverter;

namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Koszyk klienta w warstwie logiki.
    /// </summary>
    public interface IKoszykiBLL
    {
        List<KoszykPozycje> BasketItems { get; }

        long KlientId { get; }

        WartoscLiczbowa TotalNetValue { get; }

        WartoscLiczbowa TotalGrossValue { get; }

        /// <summary> Id reguł koszyka uruchomionych w bieżącym przeliczeniu koszyka. </summary>
        HashSet<long> IdRegulKtoreZostalyUruchomione { get; }

        bool MoznaFinalizowacKoszyk { get; set; }

        /// <summary> Klient, do którego należy koszyk, widziany przez żądającego. </summary>
        IKlient Klient(IKlient zadajacy);

        long Id { get; }

        List<KoszykPozycje> PobierzPozycje(Func<KoszykPozycje, bool> warunek = null);

        /// <summary> Dodaje pozycję do koszyka (przez logikę koszyków, która przelicza ilości produktów). </summary>
        void DodajPozycjeDoKoszyka(KoszykPozycje pozycja, IKlient zadajacy);

        /// <summary> Ilości produktów w koszyku wg Id produktu. </summary>
        Dictionary<long, decimal> ProductsIdsVsQuantities { get; }

        long? AdresId { get; }

        AddressDto Adres { get; set; }

        bool UkryjAdresy { get; }

        long? KosztDostawyId { get; }

        ISposobDostawy Delivery { get; }

        bool NieDodawajDostawyDoKoszyka { get; }

        ISposobPlatnosci Payment { get; }

        string PaymentName { get; }

        CurrencyDto BasketCurrency { get; }

        Dictionary<long, DodatkowePoleKoszyka> DodatkoweParametry { get; set; }

        DodatkowePoleKoszyka PobierzDodatkowyParemetr(long idModulu);

        Dictionary<string, object> DodatkowePolaErp { get; set; }

        List<StatusKoszykaHistoria> HistoriaZmianStatusow { get; }

        string CouponCode { get; }

        string NumerZamowienia { get; }

        string Uwagi { get; }

        /// <summary> Uwagi złożone przez stare reguły koszyka; gdy są, zastępują uwagi koszyka na zamówieniu. </summary>
        string UwagiPoPrzetworzeniuRegulKoszyka { get; }

        string MiejsceKosztow { get; }

        string MagazynRealizujacy { get; }

        string MagazynDlaMm { get; }

        DateTime? TerminDostawy { get; }

        string KategoriaZamowienia { get; }

        string DefinicjaDokumentuERP { get; }
    }
}
