/*
 * Flat record of one basket's stored columns, plus optional child lists for items, acceptance
 * entries and status-change history. Payment, delivery cost and address appear only as nullable
 * keys (PlatnoscId, KosztDostawyId, AdresId), with no loaded objects beside them. The fields
 * prefixed Oferta hold offer details and are all nullable, while CzyOferta is a plain bool.
 */
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Basket
{
    /// <summary>
    /// Obiekt do wykorzystania w adminie. Nie korzystać z niego w aplikacji
    /// </summary>
    [Obsolete("Obiekt do wykorzystania w adminie. Nie korzystać z niego w aplikacji")]
    public class BasketDto
    {
        public long Id { get; set; }
        public string Nazwa { get; set; }
        public long? KlientId { get; set; }
        public bool Aktywny { get; set; }
        public string? Parametry { get; set; }
        /// <summary>
        /// DataModyfikacji is a non-nullable DateTime, so an instance that is never filled in holds
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime DataModyfikacji { get; set; }
        public string? Uwagi { get; set; }
        public long? PlatnoscId { get; set; }
        public long? KosztDostawyId { get; set; }
        public long? AdresId { get; set; }
        public string? MagazynDlaMm { get; set; } 
        public string? DodatkowePolaErp { get; set; }
        public string? MagazynRealizujacy { get; set; }
        public bool CzyOferta { get; set; }
        public string? OfertaNazwa { get; set; }
        public DateTime? OfertaAktywnaDo { get; set; }
        public string? OfertaUwagi { get; set; }
        public string? OfertaOferent { get; set; }
        public string? OfertaOdbiorca { get; set; }
        public int? OfertaPoziomCenowy { get; set; }
        public decimal? OfertaNarzutRabat { get; set; }
        public string? MiejsceKosztow { get; set; }
        public bool PokazujNaFroncie { get; set; }
        public string? CouponCode { get; set; }
        public int? WaybillFileId { get; set; }
        /// <summary>
        /// All three child lists are nullable, so a basket built without its children leaves them
        /// null; check before iterating.
        /// </summary>
        public List<BasketItemDto>? BasketItems { get; set; }
        public List<BasketAcceptanceDto>? BasketAcceptance { get; set; }
        public List<StatusKoszykaHistoria>? StatusChangeHistory { get; set; }
    }
}
