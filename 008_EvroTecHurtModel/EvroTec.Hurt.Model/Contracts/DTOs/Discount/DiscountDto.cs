/*
 * Discount rule with nullable scope keys (ProduktId, KlientId, PoziomCenyId, CechaId, WalutaId and
 * the two Kategoria ids). It also holds TypRabatu and TypWartosci from the SDK enums, optional
 * OdKiedy and DoKiedy dates, an optional Wartosc, flags and an int Priorytet. The alias makes
 * SdkEnum refer to EvroTec.Hurt.Api.SdkModel.SdkEnum.
 */
using EvroTec.Hurt.Api.SdkModel;
using SdkEnum = EvroTec.Hurt.Api.SdkModel.SdkEnum;
using System;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Discount
{
    public class DiscountDto
    {
        public long Id { get; set; }
        public long? ProduktId { get; set; }
        public long? KlientId { get; set; }
        public int? PoziomCenyId { get; set; }
        public long? CechaId { get; set; }
        public long? WalutaId { get; set; }
        public SdkEnum.RabatTyp TypRabatu { get; set; }
        public SdkEnum.RabatSposob TypWartosci { get; set; }
        public DateTime? OdKiedy { get; set; }
        public DateTime? DoKiedy { get; set; }
        public long? KategoriaProduktowId { get; set; }
        public string DodanyPrzez { get; set; }
        public long? KategoriaKlientowId { get; set; }
        public decimal? Wartosc { get; set; }
        public bool Aktywny { get; set; }
        public bool DodanyWAdminie { get; set; }
        public int Priorytet { get; set; }
    }
}
