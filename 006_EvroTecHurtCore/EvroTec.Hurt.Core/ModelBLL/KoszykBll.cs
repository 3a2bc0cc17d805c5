/*
 * KoszykBll holds one client basket: the columns it keeps in its table (owner, name, payment,
 * delivery and address ids, offer settings, order data, status history) and many [Ignore] fields
 * that ServiceStack OrmLite leaves out of the table and that are filled in memory, such as items,
 * totals, deliveries, payments and messages. Parametry turns the DodatkoweParametry dictionary
 * into one JSON text column and back. Klient finds the basket owner. DodajPozycjeDoKoszyka ties a
 * new item to this basket and passes it to IKoszykiDostep. SetStatus adds an entry to the status
 * history.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Dependency;
using EvroTec.Hurt.Model.Interfaces;
using System;
using System.Linq;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Core.BLL.Web;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Helpers;
using EvroTec.Hurt.Model.Web;
using EvroTec.Hurt.Model.TypeConverter;
using ServiceStack.DataAnnotations;

namespace EvroTec.Hurt.Core.ModelBLL
{
    /// <summary>
    /// Koszyk klienta w warstwie logiki (tabela KoszykBll); pola [Ignore] wylicza koszyk przy każdym pobraniu.
    /// </summary>
    public class KoszykBll : IKoszykiBLL
    {
        /// <summary>
        /// The database assigns this value on insert. DodajPozycjeDoKoszyka copies it onto new
        /// items, so the basket should be saved before items are added to it.
        /// </summary>
        [AutoIncrement]
        public long Id { get; set; }

        public long KlientId { get; set; }

        [Ignore]
        public WartoscLiczbowa TotalNetValue { get; set; }

        [Ignore]
        public WartoscLiczbowa TotalGrossValue { get; set; }

        /// <summary>
        /// Starts as an empty list. PobierzPozycje calls Where on it, which would throw on null, so
        /// code that replaces the list must not set it to null.
        /// </summary>
        [Ignore]
        public List<KoszykPozycje> BasketItems { get; set; } = new List<KoszykPozycje>();

        [Ignore]
        public HashSet<long> IdRegulKtoreZostalyUruchomione { get; set; } = new HashSet<long>();

        /// <summary>
        /// Starts as true, so a newly built basket counts as finalizable until other code sets this
        /// to false.
        /// </summary>
        [Ignore]
        public bool MoznaFinalizowacKoszyk { get; set; } = true;

        [Ignore]
        public AddressDto Adres { get; set; }

        /// <summary> Żądający, gdy to właściciel koszyka; inaczej właściciel pobrany przez IClientManager. </summary>
        public IKlient Klient(IKlient zadajacy)
        {
            // A null requester fails this check and goes to IClientManager, which then gets null
            // as the requester. Example: with KlientId 5, a requester with Id 5 is returned as it
            // is, while a requester with Id 9 leads to a lookup of client 5 on behalf of client 9.
            if (zadajacy != null && zadajacy.Id == KlientId)
            {
                return zadajacy;
            }
            return Resolver.Resolve<IClientManager>().Pobierz(KlientId, zadajacy);
        }

        public string Nazwa { get; set; }

        public bool Aktywny { get; set; }

        public bool PokazujNaFroncie { get; set; }

        public DateTime DataModyfikacji { get; set; }

        public string Uwagi { get; set; }

        public long? PlatnoscId { get; set; }

        public long? KosztDostawyId { get; set; }

        public long? AdresId { get; set; }

        public string MagazynRealizujacy { get; set; }

        public string MagazynDlaMm { get; set; }

        public string MiejsceKosztow { get; set; }

        public string CouponCode { get; set; }

        public int? WaybillFileId { get; set; }

        public bool CzyOferta { get; set; }

        public int? OfertaPoziomCenowy { get; set; }

        /// <summary> Narzut (procent) oferty dodawany do ceny bazowej pozycji. </summary>
        public decimal? OfertaNarzutRabat { get; set; }

        [Ignore]
        public Dictionary<long, DodatkowePoleKoszyka> DodatkoweParametry { get; set; }

        /// <summary> Dodatkowe parametry koszyka zapisane w bazie (JSON). </summary>
        public string Parametry
        {
            // This is computed on every read and not stored, so a change made to
            // DodatkoweParametry shows up in the next read. A null dictionary is written as a null
            // column.
            get => DodatkoweParametry == null ? null : JSonHelper.Serialize(DodatkoweParametry);
            // Both null and empty text give a null dictionary, not an empty one, so code that
            // reads DodatkoweParametry must handle null.
            set => DodatkoweParametry = string.IsNullOrEmpty(value) ? null : JSonHelper.Deserialize<Dictionary<long, DodatkowePoleKoszyka>>(value);
        }

        [Ignore]
        public Dictionary<string, object> DodatkowePolaErp { get; set; }

        public List<StatusKoszykaHistoria> HistoriaZmianStatusow { get; set; }

        /// <summary> Klienci, którzy mogą zaakceptować koszyk (subkonta). </summary>
        [Ignore]
        public List<long> KlienciMogacyAkceptowacKoszyk { get; set; }

        public string NumerZamowienia { get; set; }

        public DateTime? TerminDostawy { get; set; }

        public string KategoriaZamowienia { get; set; }

        public string DefinicjaDokumentuERP { get; set; }

        [Ignore]
        public string UwagiPoPrzetworzeniuRegulKoszyka { get; set; }

        [Ignore]
        public bool UkryjAdresy { get; set; }

        /// <summary> Sposoby dostawy dostępne dla koszyka (uzupełnia IBasketBuilder.Deliveries). </summary>
        [Ignore]
        public List<ISposobDostawy> Deliveries { get; set; }

        [Ignore]
        public ISposobDostawy Delivery { get; set; }

        [Ignore]
        public bool NieDodawajDostawyDoKoszyka { get; set; }

        /// <summary> Sposoby płatności dostępne dla koszyka (uzupełnia IBasketBuilder.Payments). </summary>
        [Ignore]
        public List<ISposobPlatnosci> Payments { get; set; }

        [Ignore]
        public ISposobPlatnosci Payment { get; set; }

        [Ignore]
        public string PaymentName { get; set; }

        [Ignore]
        public CurrencyDto BasketCurrency { get; set; }

        [Ignore]
        public Dictionary<long, decimal> ProductsIdsVsQuantities { get; set; } = new Dictionary<long, decimal>();

        [Ignore]
        public Komunikat[] Komunikaty { get; set; }

        /// <summary> Zmienne, które reguły koszyka przekazują sobie w jednym przeliczeniu koszyka. </summary>
        [Ignore]
        public Dictionary<string, object> TemporaryRulesVariables { get; set; }

        /// <summary> Koszyk jest właśnie modyfikowany (blokada równoległej edycji). </summary>
        [Ignore]
        public bool WEdycji { get; set; }

        [Ignore]
        public IKlient PrzedstawicielKtoryEdytujeKoszykWImieniuKlienta { get; set; }

        /// <summary> Waga i objętość produktów koszyka (w jednostkach podstawowych). </summary>
        [Ignore]
        public decimal TotalWeight { get; set; }

        [Ignore]
        public decimal TotalVolume { get; set; }

        [Ignore]
        public WartoscLiczbowa TotalVatValueWithDiscount { get; set; }

        /// <summary> Wartości produktów: z rabatem po cenie klienta, bez rabatu po cenie hurtowej. </summary>
        [Ignore]
        public WartoscLiczbowa TotalWholesaleNetValueWithDiscount { get; set; }

        [Ignore]
        public WartoscLiczbowa TotalWholesaleNetValueWithoutDiscount { get; set; }

        [Ignore]
        public WartoscLiczbowa TotalWholesaleGrossValueWithDiscount { get; set; }

        [Ignore]
        public WartoscLiczbowa TotalWholesaleGrossValueWithoutDiscount { get; set; }

        [Ignore]
        public WartoscLiczbowa DeliveryNetValue { get; set; }

        [Ignore]
        public WartoscLiczbowa DeliveryGrossValue { get; set; }

        /// <summary> Pozycje spełniające warunek; bez warunku wszystkie. </summary>
        public List<KoszykPozycje> PobierzPozycje(Func<KoszykPozycje, bool> warunek = null)
        {
            // A null condition is replaced by one that accepts every item. The result is a new
            // list, so adding or removing entries in it does not change BasketItems, but the items
            // themselves are the same objects.
            return BasketItems.Where(warunek ?? (x => true)).ToList();
        }

        public void DodajPozycjeDoKoszyka(IKoszykiDostep koszykiDostep, KoszykPozycje pozycja, IKlient zadajacy)
        {
            // The item takes this basket's Id before storage, so the stored row points to this
            // basket.
            pozycja.KoszykId = Id;
            koszykiDostep.AddBasketItem(this, pozycja);
        }

        public void DodajPozycjeDoKoszyka(KoszykPozycje pozycja, IKlient zadajacy)
        {
            // This overload gets IKoszykiDostep from Resolver and then uses the overload above.
            DodajPozycjeDoKoszyka(Resolver.Resolve<IKoszykiDostep>(), pozycja, zadajacy);
        }

        public DodatkowePoleKoszyka PobierzDodatkowyParemetr(long idModulu)
        {
            // The result is null both when there is no dictionary and when the module has no
            // entry, so a caller cannot tell these two cases apart.
            if (DodatkoweParametry != null && DodatkoweParametry.TryGetValue(idModulu, out var pole))
            {
                return pole;
            }
            return null;
        }

        public void SetStatus(StatusKoszyka status, long idKlienta)
        {
            // The history list can be null because this class never creates it, so it is created
            // on the first status change.
            if (HistoriaZmianStatusow == null)
            {
                HistoriaZmianStatusow = new List<StatusKoszykaHistoria>();
            }
            // Each call adds a new entry and never replaces one, so setting the same status twice
            // gives two entries. The time is local time from DateTime.Now.
            HistoriaZmianStatusow.Add(new StatusKoszykaHistoria { KlientId = idKlienta, Staus = status, Data = DateTime.Now });
        }
    }
}
