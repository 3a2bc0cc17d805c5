/*
 * A flat property bag given to Liquid templates for configurable basket and order fields. It
 * covers customer data, the delivery address in a general and a platform-only variant, payment and
 * delivery choices, order totals, outstanding document figures, customer custom fields and the
 * basket lines. It has no logic, and all values are set from outside. Most properties are strings,
 * including counts, amounts and dates, so their text is fixed before it reaches the model. Each
 * property's FriendlyName attribute supplies a readable label.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.Extensions;
using EvroTec.Hurt.Liquid.Interfaces;
using Newtonsoft.Json;
using EvroTec.Hurt.Model.LiquidModels.Web.BasketItem;
using EvroTec.Hurt.Model.LiquidModels.Web.OrderBasket;

namespace EvroTec.Hurt.Model.LiquidModels.Web.Basket
{
    [FriendlyName("Model dla konfigurowalnych pól")]
    public class KonfigurowalnePolaBazaModel : ILiquidModel
    {
        [FriendlyName("Uwagi klienta")]
        public string uwagi_klienta { get; set; }

        /// <summary>
        /// This single string combines the address with phone and email. The properties after it
        /// hold the same delivery address split into separate parts.
        /// </summary>
        [FriendlyName("Adres dostawy z telefonem i e-mailem")]
        public string adres_dostawy { get; set; }

        [FriendlyName("Telefon z adresu dostawy")]
        public string adres_telefon { get; set; }

        [FriendlyName("Nazwa adresu dostawy")]
        public string adres_dostawy_nazwa { get; set; }

        [FriendlyName("Nazwa adresu dostawy")]
        public string adres_dostawy_kod_pocztowy { get; set; }

        [FriendlyName("Miasto dostawy")]
        public string adres_dostawy_miasto { get; set; }

        [FriendlyName("Ulica dostawy")]
        public string adres_dostawy_ulica { get; set; }

        [FriendlyName("Numer domu")]
        public string adres_dostawy_nrdomu { get; set; }

        [FriendlyName("Numer lokalu")]
        public string adres_dostawy_nrlokalu { get; set; }

        [FriendlyName("Kraj dostawy")]
        public string adres_dostawy_kraj { get; set; }

        [FriendlyName("Symbol kraju dostawy")]
        public string adres_dostawy_kraj_symbol { get; set; }

        [FriendlyName("Adres email dostawy")]
        public string adres_dostawy_email { get; set; }

        [FriendlyName("Typ adresu")]
        public string adres_dostawy_typ { get; set; }

        /// <summary>
        /// Two renderings of the client address that differ only in their separator: ';' here and
        /// '|' in the next property.
        /// </summary>
        [FriendlyName("Adres klienta zgodny ze standardami wms, sepratorem jest ;")]
        public string adres_wms_evrotec_separator_srednik { get; set; }

        [FriendlyName("Adres klienta zgodny ze standardami wms, sepratorem jest |")]
        public string adres_wms_evrotec_separator_pipe { get; set; }

        /// <summary>
        /// The product count and the cheapest and most expensive product are strings, not numbers,
        /// so templates receive them as text.
        /// </summary>
        [FriendlyName("Liczba produktów na zamówieniu")]
        public string liczba_produktow { get; set; }

        [FriendlyName("Najtańszy produkt na zamówieniu")]
        public string najtanszy_produkt { get; set; }

        [FriendlyName("Najdroższy produkt na zamówieniu")]
        public string najdrozszy_produkt { get; set; }

        [FriendlyName("Termin dostawy")]
        public string termin_dostawy { get; set; }

        /// <summary>
        /// A free-form map of extra parameters. Nothing here initialises it, so it is null unless
        /// the code that fills the model sets it.
        /// </summary>
        [FriendlyName("Dodatkowe parametry")]
        public Dictionary<string, string> dodatkowe_parametry { get; set; }

        [FriendlyName("Sposób płatności")]
        public string sposob_platnosci { get; set; }

        [FriendlyName("Sposób płatnosci z erp.")]
        public string sposob_platnosci_erp { get; set; }

        /// <summary>
        /// Holds the order date as a string.
        /// </summary>
        [FriendlyName("Data zamówienia")]
        public string czas { get; set; }

        [FriendlyName("Łaczna waga zamówienia")]
        public string laczna_waga { get; set; }

        [FriendlyName("Łączna objetość zamówienia")]
        public string laczna_objetosc { get; set; }

        [FriendlyName("WiadomoscEmail klienta")]
        public string klient_email { get; set; }

        [FriendlyName("Nazwa klienta")]
        public string klient_nazwa { get; set; }

        [FriendlyName("NIP klienta")]
        public string klient_nip { get; set; }

        /// <summary>
        /// These three describe who placed the order, including the initials and name of a person
        /// ordering on the client's behalf.
        /// </summary>
        [FriendlyName("Numer klienta składającego zamówienie")]
        public string numer_klienta_skladajacego_zamowienie { get; set; }

        [FriendlyName("Inicjały osoby składającej zamówienia w imieniu klienta")]
        public string Inicjaly_osoby_zamawiajacej_w_imieniu_klienta { get; set; }

        [FriendlyName("Nazwa osoby składającej zamówienia w imieniu klienta")]
        public string Nazwa_osoby_zamawiajacej_w_imieniu_klienta { get; set; }

        [FriendlyName("Automatycznie dodane produkty")]
        public string produkty_automatycznie_dodane { get; set; }

        [FriendlyName("Numer zamówienia klienta")]
        public string numer_zamowienia_klienta { get; set; }

        /// <summary>
        /// Outstanding document figures come as a count and a value pair, once for unpaid documents
        /// and once for overdue ones, all as strings.
        /// </summary>
        [FriendlyName("Liczba niezapłaconych dokumentów")]
        public string dokumenty_niezaplacone_liczba { get; set; }

        [FriendlyName("Wartość niezapłaconych dokumentów")]
        public string dokumenty_niezaplacone_wartosc { get; set; }

        [FriendlyName("Liczba przeterminowanych dokumentów")]
        public string dokumenty_przeterminowane_liczba { get; set; }

        [FriendlyName("Wartość przeterminowanych dokumentów")]
        public string dokumenty_przeterminowane_wartosc { get; set; }

        [FriendlyName("Wybrany sposób dostawy")]
        public string dostawa_nazwa { get; set; }

        [FriendlyName("Opis wybranego sposobu dostawy")]
        public string dostawa_nazwa_opis { get; set; }

        /// <summary>
        /// This delivery field and the next two carry no FriendlyName, unlike the fields around
        /// them. Unlike most fields, the product id and net cost are nullable numbers rather than
        /// strings.
        /// </summary>
        public string dostawa_nazwa_produktu_lub_opis { get; set; }

        public long? dostawa_id_produktu { get; set; }

        public decimal? dostawa_koszt_netto { get; set; }

        [FriendlyName("Produkty z oferty")]
        public string ProduktyOferta { get; set; }

        [FriendlyName("Sumaryczna ilość pozycji")]
        public string sumaryczneIlosciPozcji { get; set; }

        /// <summary>
        /// Three id and name pairs follow. The ids are nullable longs and the names are strings.
        /// </summary>
        [FriendlyName("klient opiekun id")]
        public long? klient_opiekun_id { get; set; }

        [FriendlyName("klient przedstawiciel id")]
        public long? klient_przedstawiciel_id { get; set; }

        [FriendlyName("klient drugi opiekun_id")]
        public long? klient_drugi_opiekun_id { get; set; }

        [FriendlyName("klient opiekun nazwa")]
        public string klient_opiekun_nazwa { get; set; }

        [FriendlyName("klient przedstawiciel nazwa")]
        public string klient_przedstawiciel_nazwa { get; set; }

        [FriendlyName("klient drugi opiekun nazwa")]
        public string klient_drugi_opiekun_nazwa { get; set; }

        [FriendlyName("telefon klienta")]
        public string klient_telefon { get; set; }

        [FriendlyName("dodatkowy email z klienta")]
        public string klient_pole_dodatkowy_email { get; set; }

        /// <summary>
        /// Generic customer custom fields: three integers, three decimals and five texts. The
        /// numbers are nullable, so an unset field stays distinct from zero.
        /// </summary>
        [FriendlyName("pole liczba całkowita 1 z klienta")]
        public int? klient_pole_liczba_calkowita1 { get; set; }

        [FriendlyName("pole liczba całkowita 2 z klienta")]
        public int? klient_pole_liczba_calkowita2 { get; set; }

        [FriendlyName("pole liczba całkowita 3 z klienta")]
        public int? klient_pole_liczba_calkowita3 { get; set; }

        [FriendlyName("pole liczba przecinkowa 1 z klienta")]
        public decimal? klient_pole_liczba_przecinkowa1 { get; set; }
        
        [FriendlyName("pole liczba przecinkowa 2 z klienta")]
        public decimal? klient_pole_liczba_przecinkowa2 { get; set; }
        
        [FriendlyName("pole liczba przecinkowa 3 z klienta")]
        public decimal? klient_pole_liczba_przecinkowa3 { get; set; }
        
        [FriendlyName("pole tekst 1 z klienta")]
        public string klient_pole_tekst1 { get; set; }

        [FriendlyName("pole tekst 2 z klienta")]
        public string klient_pole_tekst2 { get; set; }

        [FriendlyName("pole tekst 3 z klienta")]
        public string klient_pole_tekst3 { get; set; }

        [FriendlyName("pole tekst 4 z klienta")]
        public string klient_pole_tekst4 { get; set; }

        [FriendlyName("pole tekst 5 z klienta")]
        public string klient_pole_tekst5 { get; set; }

        /// <summary>
        /// This set mirrors the delivery address fields above. According to their labels, these are
        /// filled only for addresses from outside the ERP.
        /// </summary>
        [FriendlyName("Adres dostawy z telefonem i e-mailem - tylko adres spoza ERP-a")]
        public string adres_dostawy_platforma { get; set; }

        [FriendlyName("Nazwa adresu dostawy - tylko adres spoza ERP-a")]
        public string adres_dostawy_nazwa_platforma { get; set; }

        [FriendlyName("Telefon z adresu dostawy - tylko adres spoza ERP-a")]
        public string adres_telefon_platforma { get; set; }

        [FriendlyName("Telefon z adresu dostawy - tylko adres spoza ERP-a")]
        public string adres_dostawy_kod_pocztowy_platforma { get; set; }

        [FriendlyName("Miasto dostawy - tylko adres spoza ERP-a")]
        public string adres_dostawy_miasto_platforma { get; set; }

        [FriendlyName("Kraj dostawy - tylko adres spoza ERP-a")]
        public string adres_dostawy_kraj_platforma { get; set; }

        [FriendlyName("Symbol kraju dostawy - tylko adres spoza ERP-a")]
        public string adres_dostawy_kraj_symbol_platforma { get; set; }

        [FriendlyName("Ulica dostawy - tylko adres spoza ERP-a")]
        public string adres_dostawy_ulica_platforma { get; set; }

        [FriendlyName("Numer domu - tylko spoza ERP-a")]
        public string adres_dostawy_nrdomu_platforma { get; set; }

        [FriendlyName("Numer lokalu - tylko spoza ERP-a")]
        public string adres_dostawy_nrlokalu_platforma { get; set; }

        [FriendlyName("Adres email dostawy - tylko adres spoza ERP-a")]
        public string adres_dostawy_email_platforma { get; set; }

        [FriendlyName("Typ adresu - tylko adres spoza ERP-a")]
        public string adres_dostawy_typ_platforma { get; set; }

        [FriendlyName("Miejsce kosztów")]
        public string miejsce_kosztow { get; set; }

        /// <summary>
        /// A string-to-string map that, by its label, gives the client's category within a chosen
        /// group.
        /// </summary>
        [FriendlyName("Kategoria na której należy klient w wybranej grupie")]
        public Dictionary<string, string> KategoriaKlienta { get; set; }

        /// <summary>
        /// According to its label, this is the B2B number expected for the order, stored as a
        /// string.
        /// </summary>
        [FriendlyName("Przewidywany numer B2B nadany dla zamówienia")]
        public string przewidywany_numer_zamowienia { get; set; }

        [FriendlyName("Kod rabatowy")]
        public string CouponCode { get; set; }

        /// <summary>
        /// The basket lines with their individualizations attached, kept apart from the single
        /// current line below.
        /// </summary>
        [FriendlyName("Pozycje koszyka z dołaczonymi indywidualizacjami")]
        public BasketItemModelLiquid[] BasketItems { get; set; }

        /// <summary>
        /// The current item, held separately from the BasketItems array.
        /// </summary>
        [FriendlyName("Aktualna pozycja")]
        public ItemLiquid AktualnaPozycja { get; set; }
    }
}
