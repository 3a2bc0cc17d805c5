using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Api.SdkModel.Document
{
    /// <summary>
    /// Baza dokumentu. Ta klasa nie może być bezpośrednio używana - do tego są klasy dziedzicząc: <br/>
    /// <see cref="DocumentOrderApi" />, <see cref="DocumentSaleApi" /> oraz <see cref="DocumentPurchaseApi" />
    /// </summary>
    public abstract class DocumentBaseApi
    {
        /// <summary>
        /// DocumentHashApi lists Nazwa, DataUtworzenia, WartoscNetto, WalutaId, Uwagi and Tekst1 to
        /// Tekst3 as the header hash inputs. All of them are fields of this class.
        /// </summary>
        public long Id { get; set; }
        public long KlientId { get; set; }
        public long? StatusId { get; set; }
        public string Nazwa { get; set; }
        public DateTime DataUtworzenia { get; set; }


        /// <summary>
        /// Wartość netto
        /// </summary>
        public decimal WartoscNetto { get; set; }

        /// <summary>
        /// Wartość brutto
        /// </summary>
        public decimal? WartoscBrutto { get; set; }

        public long? WalutaId { get; set; }

        /// <summary>
        /// Uwagi - jedynie w zamówieniu
        /// </summary>
        public string Uwagi { get; set; }

        public string Tekst1 { get; set; }
        public string Tekst2 { get; set; }
        public string Tekst3 { get; set; }

        public long DocumentHash { get; set; }
        public long DocumentProductsHash { get; set; }

        /// <summary>
        /// Starts as null, not an empty list. Check before iterating.
        /// </summary>
        public List<DocumentProductApi> DocumentProducts { get; set; } = default;
    }
}
