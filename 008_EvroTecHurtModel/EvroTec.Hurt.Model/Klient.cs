/*
 * Plain data holder for one client account. It covers identity and activity, roles, sub-account
 * settings such as limit, acceptance and cost-centre links, caretaker ids, export and EU flags,
 * price levels, credit figures, order blocking, generic text and number fields, and addresses. It
 * has no behaviour, and every member is an auto-property. Only Adresy starts with a value, an
 * empty list, so callers can add addresses without a null check. The other collections and arrays
 * start as null until someone assigns them.
 */
using System;
using System.Collections.Generic;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Api.SdkModel.SdkEnum;

namespace EvroTec.Hurt.Model
{
    public class Klient
    {
        public long Id { get; set; }

        public int JezykId { get; set; }

        public string Email { get; set; }

        public bool Aktywny { get; set; }

        public long? KlientNadrzednyId { get; set; }

        public DateTime? DataOstatniegoLogowania { get; set; }

        /// <summary>
        /// A HashSet, so each role appears at most once and Contains checks stay cheap; it is null
        /// until assigned, so check before calling Contains.
        /// </summary>
        public HashSet<RoleType> Role { get; set; }

        /// <summary>
        /// Not nullable, unlike KlientNadrzednyId: if it is never assigned it reads 0, not null, so
        /// 0 has to be treated as no main account.
        /// </summary>
        public long Subkonta_GlowneKontoNadrzedneId { get; set; }

        public int? Subkonto_SzablonLimitowId { get; set; }

        public int? Subkonto_SzablonAkceptacjiPrzekrocznyLimitId { get; set; }

        public int? Subkonto_SzablonAkceptacjiId { get; set; }

        public int[] Subkonto_MiejsceKosztowId { get; set; }

        public int? Subkonto_SubkontoGrupaId { get; set; }

        public bool Subkonto_AdministratorSubkont { get; set; }
        public string[] DostepneMagazyny { get; set; }

        public long? OpiekunId { get; set; }

        public long? DrugiOpiekunId { get; set; }

        public long? PrzedstawicielId { get; set; }

        public bool Eksport { get; set; }

        public bool KlientEu { get; set; }

        public decimal? IndywidualnaStawaVat { get; set; }

        public long[] Kategorie { get; set; }

        public string MagazynDomyslny { get; set; }

        public int? CenaDetalicznaPoziomID { get; set; }

        public int? PoziomCenowyId { get; set; }

        public HashSet<long> Koncesja { get; set; }

        public bool? WidziPunkty { get; set; }

        public int? IloscDniPlatnosciOdroczonej { get; set; }

        /// <summary>
        /// The three credit amounts are independent settable values. Nothing in this class derives
        /// the remaining credit from the limit minus the used amount, so whoever fills the object
        /// supplies each one.
        /// </summary>
        public decimal LimitKredytu { get; set; }

        public decimal IloscWykorzystanegoKredytu { get; set; }

        public decimal IloscPozostalegoKredytu { get; set; }

        public decimal? MinimalnaWartoscZamowienia { get; set; }

        public BlokadaPowod PowodBlokady { get; set; }

        public bool BlokadaZamowien { get; set; }

        public bool StaleUkrywanieCen { get; set; }

        public long WalutaId { get; set; }

        public decimal Rabat { get; set; }

        public string PoleTekst1 { get; set; }

        public string PoleTekst2 { get; set; }

        public string PoleTekst3 { get; set; }

        public string PoleTekst4 { get; set; }

        public string PoleTekst5 { get; set; }

        public int? PoleLiczbaCalkowita1 { get; set; }

        public int? PoleLiczbaCalkowita2 { get; set; }

        public int? PoleLiczbaCalkowita3 { get; set; }

        public decimal? PoleLiczbaPrzecinkowa1 { get; set; }

        public decimal? PoleLiczbaPrzecinkowa2 { get; set; }

        public decimal? PoleLiczbaPrzecinkowa3 { get; set; }

        public string Nazwa { get; set; }

        public bool ZgodaNaNewsletter { get; set; }

        /// <summary> Adres główny firmy klienta. </summary>
        public AddressDto AdresGlownyFirmy { get; set; }

        public List<AddressDto> Adresy { get; set; } = new List<AddressDto>();
    }
}
