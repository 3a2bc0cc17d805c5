using System;

namespace EvroTec.Hurt.Api.SdkModel
{
    /// <summary>
    /// List przewozowy zwracany z usluga API.
    /// </summary>
    public class WaybillApi : IEquatable<WaybillApi>
    {       
        /// <summary>
        /// Identyfikator dokumentu
        /// </summary>
        public Int64 DokumentId { get; set; }
        /// <summary>
        /// Identyfikator kuriera
        /// </summary>
        public Int64 KurierId { get; set; }
        /// <summary>
        /// Numer listu przewozowego
        /// </summary>
        public String NumerListu { get; set; }

        /// <summary>
        /// Czy list przewozowy z ERP - z ERP będzie zawsze TRUE, list utworzony przez platformę - lista wprowadzona jako "pracownik" ma mieć wartość FALSE.
        /// </summary>
        public bool FromERP { get; set; }

        /// <summary>
        /// Konstruktor listu przewozowego
        /// </summary>
        public WaybillApi()
        {}

        /// <summary>
        /// Konstruktor listu przewozowego
        /// </summary>
        public WaybillApi(long documentId, long courierId, string letterNumber, bool fromERP)
        {
            this.DokumentId = documentId;
            this.KurierId = courierId;
            this.NumerListu = letterNumber;
            this.FromERP = fromERP;
        }

        /// <summary>
        /// Metoda służąca porównaniu dwóch listów przewozowych
        /// </summary>
        /// <param name="other">Inny list przewozowy</param>
        /// <returns>true, jeżeli są takie same, false, jeżeli są różne</returns>
        public bool Equals(WaybillApi other)
        {
            // FromERP is not compared, so an ERP waybill and a platform-entered waybill with the
            // same number count as equal.
            if (other == null)
            {
                return false;
            }

            if (this.DokumentId.Equals(other.DokumentId))
            {
                if (this.KurierId.Equals(other.KurierId))
                {
                    // Ordinal and case-sensitive. Two null numbers count as equal.
                    return string.Equals(this.NumerListu, other.NumerListu);
                }
            }

            return false;
        }

        /// <summary>
        /// Kod skrótu zgodny z porównaniem listów przewozowych
        /// </summary>
        /// <returns>Kod skrótu</returns>
        public override int GetHashCode()
        {
            // Uses the same three fields as Equals. FromERP is left out to stay consistent with
            // it.
            unchecked
            {
                int hash = 17;
                hash = hash * 31 + this.DokumentId.GetHashCode();
                hash = hash * 31 + this.KurierId.GetHashCode();
                hash = hash * 31 + (this.NumerListu != null ? this.NumerListu.GetHashCode() : 0);
                return hash;
            }
        }
    }   
}
