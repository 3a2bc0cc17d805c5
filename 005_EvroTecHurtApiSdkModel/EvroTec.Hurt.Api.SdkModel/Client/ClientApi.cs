/*
 * Carries one client record: identity and contact data, price and discount settings, credit
 * amounts, ordering and visibility flags, numbered custom fields, and array and set properties
 * such as DostepneMagazyny, Kategorie and Koncesja. The parameterless constructor sets the
 * defaults that the other constructors start from. The id constructor adds only Id on top of those
 * defaults. The copy constructor duplicates another record property by property. Most properties
 * carry the UstawianeZParsowErp attribute.
 */
using System;
using System.Collections.Generic;
using EvroTec.Hurt.Api.SdkModel.Sync;
using EvroTec.Hurt.Api.SdkModel.Sync.ClassAttribute;
using EvroTec.Hurt.Api.SdkModel.Sync.Interface;
using EvroTec.Hurt.Api.SdkModel.SdkEnum;

namespace EvroTec.Hurt.Api.SdkModel.Client
{
    public class ClientApi : IObslugaParsowSynchronizator
    {
        /// <summary>
        /// The record starts with Aktywny, PelnaOferta and CzyWidziStany true, PowodBlokady set to
        /// Brak, Role set to Klient, and an empty PrzedstawicieleOpiekunowie dictionary, so entries
        /// can be added without a null check. Booleans not set here stay false, and nullable
        /// values, strings and arrays stay null.
        /// </summary>
        public ClientApi()
        {
            Aktywny = true;
            PelnaOferta = true;
            CzyWidziStany = true;
            PowodBlokady = BlokadaPowod.Brak;
            // The 3 is only an initial capacity. The dictionary grows past it and holds at most
            // one value per enum key.
            PrzedstawicieleOpiekunowie = new Dictionary<OpiekunowiePrzedstawiciele, string>(3);
            Role = RoleTypeApi.Klient;
            // DataZmianyHasla is not nullable, so it gets the smallest value SqlDateTime can
            // represent, which is later than DateTime.MinValue.
            DataZmianyHasla = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
        }

        /// <summary>
        /// Sets only Id on top of the defaults, so every other property keeps its default value.
        /// </summary>
        public ClientApi(long id) : this()
        {
            Id = id;
        }

        /// <summary>
        /// Runs the default constructor first, so a null client yields a default record with Id 0
        /// instead of throwing. Values are assigned directly, so the DostepneMagazyny and Kategorie
        /// arrays and the Koncesja set are shared with the source, and changing their contents
        /// through one record shows in the other. PrzedstawicieleOpiekunowie is the only property
        /// not copied; the new record keeps its own empty dictionary.
        /// </summary>
        public ClientApi(ClientApi client) : this()
        {
            if (client != null)
            {
                Id = client.Id;
                Nazwa = client.Nazwa;
                Symbol = client.Symbol;
                Nip = client.Nip;
                Telefon = client.Telefon;
                Email = client.Email;
                OpiekunId = client.OpiekunId;
                PrzedstawicielId = client.PrzedstawicielId;
                KlientNadrzednyId = client.KlientNadrzednyId;
                KlientEu = client.KlientEu;
                Eksport = client.Eksport;
                JezykId = client.JezykId;
                HasloKlienta = client.HasloKlienta;
                HasloZrodlowe = client.HasloZrodlowe;
                Aktywny = client.Aktywny;
                PoziomCenowyId = client.PoziomCenowyId;
                Rabat = client.Rabat;
                LimitKredytu = client.LimitKredytu;
                IloscWykorzystanegoKredytu = client.IloscWykorzystanegoKredytu;
                PoleTekst1 = client.PoleTekst1;
                PoleTekst2 = client.PoleTekst2;
                PoleTekst3 = client.PoleTekst3;
                DodatkowyEmail = client.DodatkowyEmail;
                PoleLiczbaCalkowita1 = client.PoleLiczbaCalkowita1;
                PoleLiczbaCalkowita2 = client.PoleLiczbaCalkowita2;
                PoleLiczbaCalkowita3 = client.PoleLiczbaCalkowita3;
                PoleLiczbaPrzecinkowa1 = client.PoleLiczbaPrzecinkowa1;
                PoleLiczbaPrzecinkowa2 = client.PoleLiczbaPrzecinkowa2;
                PoleLiczbaPrzecinkowa3 = client.PoleLiczbaPrzecinkowa3;
                MagazynDomyslny = client.MagazynDomyslny;
                WalutaId = client.WalutaId;
                BlokadaZamowien = client.BlokadaZamowien;
                AdresWysylkiBlokada = client.AdresWysylkiBlokada;
                FakturyElektroniczne = client.FakturyElektroniczne;
                PoleTekst4 = client.PoleTekst4;
                PoleTekst5 = client.PoleTekst5;
                DrugiOpiekunId = client.DrugiOpiekunId;
                PelnaOferta = client.PelnaOferta;
                MinimalnaWartoscZamowienia = client.MinimalnaWartoscZamowienia;
                DataZmianyHasla = client.DataZmianyHasla;
                Role = client.Role;
                WidziWszystkich = client.WidziWszystkich;
                Opis = client.Opis;
                ZdjecieId = client.ZdjecieId;
                StaleUkrywanieCen = client.StaleUkrywanieCen;
                WidziPunkty = client.WidziPunkty;
                PunktyDataStartu = client.PunktyDataStartu;
                IndywidualnaStawaVat = client.IndywidualnaStawaVat;
                DataDodatnia = client.DataDodatnia;
                Login = client.Login;
                CzyWidziStany = client.CzyWidziStany;
                PowodBlokady = client.PowodBlokady;
                ZgodaNaNewsletter = client.ZgodaNaNewsletter;
                CenaDetalicznaPoziomID = client.CenaDetalicznaPoziomID;
                IloscPozostalegoKredytu = client.IloscPozostalegoKredytu;
                DostepneMagazyny = client.DostepneMagazyny;
                Koncesja = client.Koncesja;
                DozwoloneAdresyIp = client.DozwoloneAdresyIp;
                IloscDniPlatnosciOdroczonej = client.IloscDniPlatnosciOdroczonej;
                LimitWywolanApiNaGodzine = client.LimitWywolanApiNaGodzine;
                IdKlientaZKtoregoPobieracCeny = client.IdKlientaZKtoregoPobieracCeny;
                Iln = client.Iln;
                ExtendedPriceLevelId = client.ExtendedPriceLevelId;
                Kategorie = client.Kategorie;
                AdresIdDomyslny = client.AdresIdDomyslny;
                AdresIdGlowny = client.AdresIdGlowny;
                NazwaSzablonuWydrukuFaktura = client.NazwaSzablonuWydrukuFaktura;
                NazwaSzablonuWydrukuKorekta = client.NazwaSzablonuWydrukuKorekta;
                OrganizacjaId = client.OrganizacjaId;
            }
        }

        #region Member Variables

        public long Id { get; set; }

        /// <summary>
        /// The properties without UstawianeZParsowErp are Id, Telefon, KlientEu, Eksport,
        /// HasloKlienta, Aktywny, Rabat, AdresWysylkiBlokada, both address ids,
        /// FakturyElektroniczne, Role, WidziWszystkich, ZdjecieId, DataDodatnia, Koncesja,
        /// PrzedstawicieleOpiekunowie, PowodBlokady, DataZmianyHasla and OrganizacjaId.
        /// </summary>
        [UstawianeZParsowErp]
        public string Nazwa { get; set; }

        [UstawianeZParsowErp]
        public string Symbol { get; set; }

        [UstawianeZParsowErp]
        public string Nip { get; set; }

        public string Telefon { get; set; }

        [UstawianeZParsowErp]
        public string Email { get; set; }

        [UstawianeZParsowErp]
        public long? OpiekunId { get; set; }

        [UstawianeZParsowErp]
        public long? PrzedstawicielId { get; set; }

        public bool KlientEu { get; set; }

        public bool Eksport { get; set; }

        [UstawianeZParsowErp]
        public int JezykId { get; set; }

        public string HasloKlienta { get; set; }

        [UstawianeZParsowErp]
        public string HasloZrodlowe { get; set; }

        /// <summary>
        /// Starts true from the default constructor, unlike the other plain bool properties, which
        /// start false.
        /// </summary>
        public bool Aktywny { get; set; }

        [UstawianeZParsowErp]
        public int? PoziomCenowyId { get; set; }

        [UstawianeZParsowErp]
        public int? ExtendedPriceLevelId { get; set; }

        public decimal Rabat { get; set; }

        /// <summary>
        /// LimitKredytu, IloscWykorzystanegoKredytu and IloscPozostalegoKredytu are stored
        /// independently. Nothing in this class derives one from the others, so whoever sets one
        /// must keep the other two consistent.
        /// </summary>
        [UstawianeZParsowErp]
        public decimal LimitKredytu { get; set; }
        /// <summary>
        /// Ilosc wykorzystanego kredytu w domyslnej walucie
        /// </summary>
        [UstawianeZParsowErp]
        public decimal IloscWykorzystanegoKredytu { get; set; }
        /// <summary>
        /// Pozostaly kredyt w walucie domyslnej
        /// </summary>
        [UstawianeZParsowErp]
        public decimal IloscPozostalegoKredytu { get; set; }

        [UstawianeZParsowErp]
        public string DodatkowyEmail { get; set; }

        [UstawianeZParsowErp]
        public int? PoleLiczbaCalkowita1 { get; set; }

        [UstawianeZParsowErp]
        public int? PoleLiczbaCalkowita2 { get; set; }

        [UstawianeZParsowErp]
        public int? PoleLiczbaCalkowita3 { get; set; }

        [UstawianeZParsowErp]
        public decimal? PoleLiczbaPrzecinkowa1 { get; set; }

        [UstawianeZParsowErp]
        public decimal? PoleLiczbaPrzecinkowa2 { get; set; }

        [UstawianeZParsowErp]
        public decimal? PoleLiczbaPrzecinkowa3 { get; set; }

        [UstawianeZParsowErp]
        public string PoleTekst1 { get; set; }

        [UstawianeZParsowErp]
        public string PoleTekst2 { get; set; }

        [UstawianeZParsowErp]
        public string PoleTekst3 { get; set; }

        [UstawianeZParsowErp]
        public string PoleTekst4 { get; set; }

        [UstawianeZParsowErp]
        public string PoleTekst5 { get; set; }

        [UstawianeZParsowErp]
        public string MagazynDomyslny { get; set; }

        [UstawianeZParsowErp]
        public long WalutaId { get; set; }

        [UstawianeZParsowErp]
        public bool BlokadaZamowien { get; set; }

        public bool AdresWysylkiBlokada { get; set; }

        public long? AdresIdDomyslny { get; set; }

        public long? AdresIdGlowny { get; set; }

        public bool FakturyElektroniczne { get; set; }

        [UstawianeZParsowErp]
        public long? DrugiOpiekunId { get; set; }

        [UstawianeZParsowErp]
        public decimal? MinimalnaWartoscZamowienia { get; set; }

        /// <summary>
        /// Nullable, but both constructors give it a value: Klient by default, or the source's
        /// value in the copy, which may itself be null.
        /// </summary>
        public RoleTypeApi? Role { get; set; }

        public bool WidziWszystkich { get; set; }

        [UstawianeZParsowErp]
        public string Opis { get; set; }

        public int? ZdjecieId { get; set; }

        [UstawianeZParsowErp]
        public bool StaleUkrywanieCen { get; set; }

        [UstawianeZParsowErp]
        public bool? WidziPunkty { get; set; }

        [UstawianeZParsowErp]
        public DateTime? PunktyDataStartu { get; set; }

        [UstawianeZParsowErp]
        public decimal? IndywidualnaStawaVat { get; set; }

        [UstawianeZParsowErp]
        public int? IloscDniPlatnosciOdroczonej { get; set; }

        [UstawianeZParsowErp]
        public int? LimitWywolanApiNaGodzine { get; set; }

        public DateTime? DataDodatnia { get; set; }

        [UstawianeZParsowErp]
        public string Login { get; set; }

        [UstawianeZParsowErp]
        public bool CzyWidziStany { get; set; }

        [UstawianeZParsowErp]
        public int? CenaDetalicznaPoziomID { get; set; }

        [UstawianeZParsowErp]
        public bool ZgodaNaNewsletter { get; set; }

        /// <summary>
        /// Held as a single string with no parsing or format check in this class.
        /// </summary>
        [UstawianeZParsowErp]
        public string DozwoloneAdresyIp { get; set; }

        /// <summary>
        /// DostepneMagazyny, Koncesja and Kategorie start null, because neither constructor creates
        /// them. Check them for null before enumerating.
        /// </summary>
        [UstawianeZParsowErp]
        public string[] DostepneMagazyny { get; set; }

        /// <summary>
        /// A HashSet keeps one entry per id, so adding the same value twice has no effect.
        /// </summary>
        public HashSet<long> Koncesja { get; set; }

        [UstawianeZParsowErp]
        public long? IdKlientaZKtoregoPobieracCeny { get; set; }

        /// <summary>
        /// Numer ILN
        /// </summary>
        [UstawianeZParsowErp]
        public string Iln { get; set; }
        /// <summary>
        /// Opiekunowie/Przedstawiciele
        /// </summary>
        public Dictionary<OpiekunowiePrzedstawiciele, string> PrzedstawicieleOpiekunowie { get; set; }

        [UstawianeZParsowErp]
        public long? KlientNadrzednyId { get; set; }

        /// <summary>
        /// True = pełną, false = filtruj oferte = widzi tylko polaczenia wskazane w ofercie klienta
        /// </summary>
        [UstawianeZParsowErp]
        public bool PelnaOferta { get; set; }

        /// <summary>
        /// Powód blokady klienta
        /// </summary>
        public BlokadaPowod PowodBlokady { get; set; }

        /// <summary>
        /// When no caller sets it, it holds SqlDateTime.MinValue.Value from the default
        /// constructor, so that value means it was left at its default.
        /// </summary>
        public DateTime DataZmianyHasla { get; set; }

        /// <summary>
        /// Tablica przypisanych kategorii do klienta
        /// </summary>
        [UstawianeZParsowErp]
        public long[] Kategorie { get; set; }

        [UstawianeZParsowErp]
        public string NazwaSzablonuWydrukuFaktura { get; set; }

        [UstawianeZParsowErp]
        public string NazwaSzablonuWydrukuKorekta { get; set; }

        public long? OrganizacjaId { get; set; }

        #endregion
    }
}
