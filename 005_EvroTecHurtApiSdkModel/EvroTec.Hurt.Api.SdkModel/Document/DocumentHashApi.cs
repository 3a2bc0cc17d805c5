using System;
using EvroTec.Hurt.Api.SdkModel.SdkEnum;

namespace EvroTec.Hurt.Api.SdkModel.Document
{
    /// <summary>
    /// Pairs a document id with its header hash and item hash, plus what is due, payment, status
    /// and kind, so a change can be detected by comparing hashes without the full document.
    /// </summary>
    public class DocumentHashApi
    {
        /// <summary>
        /// Id dokumentu
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// Hash 32 bitowy utworzony na podstawie pól: Nazwa; DataUtworzenia; WartoscNetto; WalutaId; Uwagi; Tekst1; Tekst2; Tekst3,
        /// hash dokumentu może sobie wygenerować odbiorca.
        /// </summary>
        public long Hash { get; set; }

        public decimal WartoscNalezna { get; set; }
        public bool Zaplacono { get; set; }

        public long? StatusId { get; set; }
        public DateTime DataUtworzenia { get; set; }

        public RodzajDokumentuApi Rodzaj { get; set; }

        /// <summary>
        /// Hash pozycji dokumentu może sobie wygenerować odbiorca.
        /// </summary>
        public long HashPozycjiDokumentu { get; set; }

        /// <summary>
        /// Defaults used when built without arguments, including by a deserialiser: nothing due,
        /// marked paid and kind Zamowienie. Fields missing from the input keep these values.
        /// </summary>
        public DocumentHashApi()
        {
            WartoscNalezna = 0m;
            Zaplacono = true;
            Rodzaj = RodzajDokumentuApi.Zamowienie;
        }

        public DocumentHashApi(long dokumentId, long hash, decimal wartoscNalezna, bool zaplacono, long? statusId,
            DateTime dataUtworzenia, RodzajDokumentuApi rodzaj, long hashPozycjiDokumentu)
        {
            Id = dokumentId;
            Hash = hash;
            WartoscNalezna = wartoscNalezna;
            Zaplacono = zaplacono;
            StatusId = statusId;
            DataUtworzenia = dataUtworzenia;
            Rodzaj = rodzaj;
            HashPozycjiDokumentu = hashPozycjiDokumentu;
        }
    }
}
