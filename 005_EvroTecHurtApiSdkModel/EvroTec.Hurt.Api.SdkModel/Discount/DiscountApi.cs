/*
 * Describes one discount rule: its RabatTyp and RabatSposob, optional client, category, product
 * and CechaId target ids, a priority, an optional price level and currency, and an optional
 * OdKiedy–DoKiedy range.
 */
using System;
using EvroTec.Hurt.Api.SdkModel.SdkEnum;

namespace EvroTec.Hurt.Api.SdkModel.Discount
{
    public class DiscountApi
    {
        /// <summary>
        /// New rules start active, with RabatSposob.Procentowy and RabatTyp.Prosty. Priorytet is 0
        /// and every nullable field is null. Nothing in this class checks that OdKiedy comes before
        /// DoKiedy.
        /// </summary>
        public DiscountApi()
        {
            Aktywny = true;
            TypWartosci = RabatSposob.Procentowy;
            TypRabatu = RabatTyp.Prosty;
        }

        public long Id { get; set; }

        public RabatTyp TypRabatu { get; set; }

        public RabatSposob TypWartosci { get; set; }

        public long? KlientId { get; set; }

        public long? KategoriaKlientowId { get; set; }

        public long? ProduktId { get; set; }

        public long? KategoriaProduktowId { get; set; }

        public long? CechaId { get; set; }

        public int Priorytet { get; set; }

        public bool Aktywny { get; set; }

        public decimal? Wartosc { get; set; }

        public int? PoziomCenyId { get; set; }

        public DateTime? OdKiedy { get; set; }

        public DateTime? DoKiedy { get; set; }

        public long? WalutaId { get; set; }
    }
}
