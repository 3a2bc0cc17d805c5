/*
 * Holds one client-specific net price of a product in a given currency. It is built from a
 * FlatPriceApi and converted back with JakoModelApi. Value equality over all five stored fields
 * lets price sets be compared item by item.
 */
using System;
using EvroTec.Hurt.Api.SdkModel.Price;

namespace EvroTec.Hurt.Api.SdkModel.Sync.FlatPrice
{
    public class FlatPriceSync : IEquatable<FlatPriceSync>
    {
        /// <summary>
        /// Id klient
        /// </summary>
        public long KlientId { get; set; }

        /// <summary>
        /// Id produktu
        /// </summary>
        public long ProduktId { get; set; }

        /// <summary>
        /// Cena netto
        /// </summary>
        public decimal CenaNettoDokladna { get; set; }

        /// <summary>
        /// Cena netto dla hurtownika
        /// </summary>
        public decimal CenaHurtowaNetto { get; set; }

        /// <summary>
        /// Waluta ceny
        /// </summary>
        public long WalutaId { get; set; }

        /// <summary>
        /// Cena netto zaokraglona do dwoch miejsc po przecinku
        /// </summary>
        public decimal CenaNetto
        {
            // decimal.Round uses banker's rounding by default, so 10.125 becomes 10.12 and 10.135
            // becomes 10.14.
            get { return decimal.Round(CenaNettoDokladna, 2); }
        }

        /// <summary>
        /// This is the only constructor, and a null flatPriceApi throws NullReferenceException.
        /// </summary>
        public FlatPriceSync(FlatPriceApi flatPriceApi)
        {
            this.KlientId = flatPriceApi.KlientId;
            this.ProduktId = flatPriceApi.ProduktId;
            this.CenaNettoDokladna = flatPriceApi.CenaNettoDokladna;
            this.CenaHurtowaNetto = flatPriceApi.CenaHurtowaNetto;
            this.WalutaId = flatPriceApi.WalutaId;
        }

        public FlatPriceApi JakoModelApi()
        {
            return new FlatPriceApi()
            {
                KlientId = this.KlientId,
                ProduktId = this.ProduktId,
                CenaNettoDokladna = this.CenaNettoDokladna,
                CenaHurtowaNetto = this.CenaHurtowaNetto,
                WalutaId = this.WalutaId
            };
        }

        /// <summary>
        /// Compares all five fields. Decimal equality is by value, so 1.0 and 1.00 match.
        /// EqualityComparer&lt;FlatPriceSync&gt;.Default, which HashSet and Dictionary use, calls
        /// this typed method.
        /// </summary>
        public bool Equals(FlatPriceSync other)
        {
            if (other == null)
            {
                return false;
            }

            if (this.KlientId.Equals(other.KlientId))
            {
                if (this.ProduktId.Equals(other.ProduktId))
                {
                    if (this.CenaHurtowaNetto.Equals(other.CenaHurtowaNetto))
                    {
                        if (this.WalutaId.Equals(other.WalutaId))
                        {
                            return this.CenaNettoDokladna.Equals(other.CenaNettoDokladna);
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Hashes only KlientId, ProduktId and WalutaId, a subset of what Equals checks. Equal
        /// objects therefore always share a hash, while entries that differ only in price land in
        /// the same bucket and are told apart by Equals. unchecked lets the multiplication by 397
        /// wrap instead of throwing.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hash = KlientId.GetHashCode();
                hash = (hash * 397) ^ ProduktId.GetHashCode();
                hash = (hash * 397) ^ WalutaId.GetHashCode();
                return hash;
            }
        }
    }
}
