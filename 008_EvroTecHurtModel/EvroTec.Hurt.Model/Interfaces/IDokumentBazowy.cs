/*
 * Common shape of a document with a long Id from IHasLongId: status, dates, net and gross totals,
 * kind, currency, client, waybills and payment state. With nullable annotations on, only StatusId,
 * Status, Uwagi, WalutaId, Klient, NumerWlasnyZamowieniaKlienta, TerminPlatnosci and
 * DokumentDniSpoznienia are declared nullable.
 */
#nullable enable
using ServiceStack.DesignPatterns.Model;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.TypeConverter;
using System;

namespace EvroTec.Hurt.Model.Interfaces
{
    public interface IDokumentBazowy: IHasLongId
    {
        long? StatusId { get; set; }
        string? Status { get; set; }
        DateTime DataUtworzenia { get; set; }
        string? Uwagi { get; set; }
        decimal WartoscNetto { get; set; }
        decimal WartoscBrutto { get; set; }
        RodzajDokumentu Rodzaj { get; set; }
        string NazwaDokumentu { get; set; }
        long? WalutaId { get; set; }
        string NazwaPlatnosci { get; set; }
        /// <summary>
        /// DokumentWartoscNetto and DokumentWartoscBrutto are read-only WartoscLiczbowa forms
        /// beside the settable decimal totals above.
        /// </summary>
        WartoscLiczbowa DokumentWartoscNetto { get; }
        WartoscLiczbowa DokumentWartoscBrutto { get; }
        ClientDto? Klient { get; set; }
        string walutaB2b { get; set; }
        string NazwaKlienta { get; }
        long KlientId { get; set; }
        WaybillDto[] ListyPrzewozowe { get; set; }
        bool Zaplacono { get; set; }
        string? NumerWlasnyZamowieniaKlienta { get; set; }
        DateTime? TerminPlatnosci { get; set; }
        int? DokumentDniSpoznienia { get; set; }
        WartoscLiczbowa DokumentWartoscNalezna { get; set; }
    }
}
