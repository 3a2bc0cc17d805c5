/*
 * Carries documents and their line items read from an ERP during synchronization and turns them
 * into the API models for orders, invoices and offers. DocumentSync holds one header plus an
 * optional DocumentProducts list. Each As...Api method copies header fields into a new API object
 * and converts every line through DocumentProductSync.AsDocumentProductApi. The three conversions
 * differ in which fields they carry and in how the offer derives its validity date and active
 * flag. No state is shared between calls, so the conversions can be called in any order and more
 * than once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Api.SdkModel.Document;
using EvroTec.Hurt.Api.SdkModel.SdkEnum;

namespace EvroTec.Hurt.Api.SdkModel.Sync.Document
{
    public class DocumentProductSync
    {
        public int Id { get; set; }

        public long DokumentId { get; set; }

        public string KodProduktu { get; set; }

        public string NazwaProduktu { get; set; }

        public decimal Ilosc { get; set; }

        public decimal CenaBrutto { get; set; }

        public decimal CenaNetto { get; set; }

        public decimal WartoscBrutto { get; set; }

        public decimal WartoscNetto { get; set; }

        public decimal Vat { get; set; }

        public decimal WartoscVat { get; set; }

        public decimal Rabat { get; set; }

        public long? ProduktId { get; set; }

        public string Opis { get; set; }

        public decimal CenaNettoPoRabacie { get; set; }

        public decimal CenaBruttoPoRabacie { get; set; }

        public string Opis2 { get; set; }

        public long? ProduktIdBazowy { get; set; }

        public long JednostkaMiary { get; set; }

        public string Jednostka { get; set; }

        /// <summary>
        /// Field-for-field copy into a new DocumentProductApi. Every copied value is a value type
        /// or a string, so later edits to this line do not change the returned object.
        /// </summary>
        public DocumentProductApi AsDocumentProductApi()
        {
            DocumentProductApi documentProduct = new DocumentProductApi
            {
                Id = this.Id,
                DokumentId = this.DokumentId,
                KodProduktu = this.KodProduktu,
                NazwaProduktu = this.NazwaProduktu,
                Ilosc = this.Ilosc,
                CenaBrutto = this.CenaBrutto,
                CenaNetto = this.CenaNetto,
                WartoscBrutto = this.WartoscBrutto,
                WartoscNetto = this.WartoscNetto,
                Vat = this.Vat,
                WartoscVat = this.WartoscVat,
                Rabat = this.Rabat,
                ProduktId = this.ProduktId,
                Opis = this.Opis,
                CenaNettoPoRabacie = this.CenaNettoPoRabacie,
                CenaBruttoPoRabacie = this.CenaBruttoPoRabacie,
                Opis2 = this.Opis2,
                ProduktIdBazowy = this.ProduktIdBazowy,
                JednostkaMiary = this.JednostkaMiary,
            };

            return documentProduct;
        }
    }

    /// <summary>
    /// Header of a synchronized document. DocumentProducts may be null, and every conversion keeps
    /// it null rather than producing an empty list.
    /// </summary>
    public class DocumentSync
    {
        public long Id { get; set; }

        public long KlientId { get; set; }

        public RodzajDokumentuApi Rodzaj { get; set; }

        public long? OdbiorcaId { get; set; }

        public long? StatusId { get; set; }

        public string NazwaDokumentu { get; set; }

        public DateTime DataUtworzenia { get; set; }

        public DateTime DataDodania { get; set; }

        public bool Zaplacono { get; set; }

        public string Uwagi { get; set; }

        public decimal WartoscNalezna { get; set; }

        public decimal WartoscNetto { get; set; }

        public decimal? WartoscBrutto { get; set; }

        public string NazwaPlatnosci { get; set; }

        public DateTime? TerminPlatnosci { get; set; }

        public string NumerObcy { get; set; }

        public decimal WartoscVat { get; set; }

        public Guid? DokumentPdf { get; set; }

        public long? WalutaId { get; set; }

        public string Tekst1 { get; set; }

        public string Tekst2 { get; set; }

        public string Tekst3 { get; set; }

        public long DocumentHash { get; set; }

        public long DocumentProductsHash { get; set; }

        public List<DocumentProductSync> DocumentProducts { get; set; }

        public DateTime? DataWyslaniaDokumentu { get; set; }

        public bool Rezerwacja { get; set; }

        public long? IdSubkontaSkladajacegoZamowienie { get; set; }

        public long? IdZamowieniaZPlatformy { get; set; }

        public string NumerWlasnyZamowieniaKlienta { get; set; }
        
        public DateTime? TerminRealizacji { get; set; }
        
        public bool CenyLiczoneOdBrutto { get; set; }

        public string NrKsef { get; set; }

        public bool DokumentKorygujacy { get; set; }

        public bool FakturaObslugujacaZaliczke { get; set; }

        /// <summary>
        /// Leaves every property at its default, including a null DocumentProducts list, until the
        /// properties are assigned one by one.
        /// </summary>
        public DocumentSync() { }

        /// <summary>
        /// Sets only the core header fields. OdbiorcaId, StatusId, NumerObcy, WartoscVat, the Tekst
        /// fields, both hashes, the line items and the remaining flags keep their defaults until
        /// assigned separately.
        /// </summary>
        public DocumentSync(long id, long klientId, RodzajDokumentuApi rodzaj, string nazwaDokumentu, DateTime dataUtworzenia, bool zaplacono, string opis, decimal wartoscNalezna, decimal wartoscNetto, decimal wartoscBrutto, long? walutaId, string nazwaPlatnosci, DateTime? dataPlatnosci, bool rezerwacja)
        {
            this.Id = id;
            this.KlientId = klientId;
            this.Rodzaj = rodzaj;
            this.NazwaDokumentu = nazwaDokumentu;
            this.DataUtworzenia = dataUtworzenia;
            this.Zaplacono = zaplacono;
            // The opis parameter is stored as Uwagi, and dataPlatnosci is stored as
            // TerminPlatnosci a few lines below.
            this.Uwagi = opis;
            this.WartoscNalezna = wartoscNalezna;
            this.WartoscNetto = wartoscNetto;
            // The non-nullable wartoscBrutto is widened to the nullable property, so a document
            // built through this constructor always has a value here, 0 included.
            this.WartoscBrutto = wartoscBrutto;
            this.WalutaId = walutaId;
            this.NazwaPlatnosci = nazwaPlatnosci;
            this.TerminPlatnosci = dataPlatnosci;
            this.Rezerwacja = rezerwacja;
        }

        /// <summary>
        /// Maps the header into an OrderApi, renaming NazwaDokumentu to Nazwa and carrying
        /// TerminRealizacji. The invoice fields NrKsef, DokumentKorygujacy and
        /// NumerWlasnyZamowieniaKlienta are not set.
        /// </summary>
        public OrderApi AsOrderApi()
        {
            // The ?. operator keeps a null DocumentProducts null. Otherwise each line is converted
            // into a fresh list: two DocumentProductSync lines yield a new two-element list of
            // DocumentProductApi.
            OrderApi result = new OrderApi()
            {
                Id = this.Id,
                KlientId = this.KlientId,
                OdbiorcaId = this.OdbiorcaId,
                StatusId = this.StatusId,
                Nazwa = this.NazwaDokumentu,
                NumerObcy = this.NumerObcy,
                DataUtworzenia = this.DataUtworzenia,
                TerminPlatnosci = this.TerminPlatnosci,
                TerminRealizacji = this.TerminRealizacji,
                Zaplacono = this.Zaplacono,
                NazwaPlatnosci = this.NazwaPlatnosci,
                WartoscNalezna = this.WartoscNalezna,
                WartoscNetto = this.WartoscNetto,
                WartoscBrutto = this.WartoscBrutto,
                WartoscVat = this.WartoscVat,
                WalutaId = this.WalutaId,
                Uwagi = this.Uwagi,
                Tekst1 = this.Tekst1,
                Tekst2 = this.Tekst2,
                Tekst3 = this.Tekst3,
                DocumentHash = this.DocumentHash,
                DocumentProductsHash = this.DocumentProductsHash,
                DocumentProducts = this.DocumentProducts?.Select(x => x.AsDocumentProductApi()).ToList(),
            };

            return result;
        }

        /// <summary>
        /// Same mapping as the order, except that TerminRealizacji is not set and
        /// DokumentKorygujacy, NrKsef and NumerWlasnyZamowieniaKlienta are added.
        /// </summary>
        public InvoiceApi AsInvoiceApi()
        {
            InvoiceApi result = new InvoiceApi()
            {
                Id = this.Id,
                KlientId = this.KlientId,
                OdbiorcaId = this.OdbiorcaId,
                StatusId = this.StatusId,
                Nazwa = this.NazwaDokumentu,
                NumerObcy = this.NumerObcy,
                DataUtworzenia = this.DataUtworzenia,
                TerminPlatnosci = this.TerminPlatnosci,
                Zaplacono = this.Zaplacono,
                NazwaPlatnosci = this.NazwaPlatnosci,
                WartoscNalezna = this.WartoscNalezna,
                WartoscNetto = this.WartoscNetto,
                WartoscBrutto = this.WartoscBrutto,
                WartoscVat = this.WartoscVat,
                WalutaId = this.WalutaId,
                Uwagi = this.Uwagi,
                Tekst1 = this.Tekst1,
                Tekst2 = this.Tekst2,
                Tekst3 = this.Tekst3,
                DokumentKorygujacy = this.DokumentKorygujacy,
                NrKsef = this.NrKsef,
                DocumentHash = this.DocumentHash,
                DocumentProductsHash = this.DocumentProductsHash,
                DocumentProducts = this.DocumentProducts?.Select(x => x.AsDocumentProductApi()).ToList(),
                NumerWlasnyZamowieniaKlienta = NumerWlasnyZamowieniaKlienta,
            };
            return result;
        }        

        /// <summary>
        /// The offer carries fewer fields than the other two conversions: OdbiorcaId, NumerObcy,
        /// TerminPlatnosci, WartoscNalezna, WartoscVat and NazwaPlatnosci are not set, and
        /// DataWaznosci and Aktywna are derived.
        /// </summary>
        public OfferApi AsOfferApi()
        {
            // DataWaznosci takes TerminRealizacji when it is set and otherwise falls back to
            // TerminPlatnosci, so it ends up null only when both are null. Aktywna is the inverse
            // of Zaplacono: a document marked as paid becomes an inactive offer, and an unpaid one
            // becomes an active offer.
            OfferApi result = new OfferApi
            {
                Id = Id,
                KlientId = KlientId,
                StatusId = StatusId,
                Nazwa = NazwaDokumentu,
                DataUtworzenia = DataUtworzenia,
                DataWaznosci = this.TerminRealizacji ?? this.TerminPlatnosci,
                Aktywna = !this.Zaplacono,
                WartoscNetto = WartoscNetto,
                WartoscBrutto = WartoscBrutto,
                WalutaId = WalutaId,
                Uwagi = Uwagi,
                Tekst1 = Tekst1,
                Tekst2 = Tekst2,
                Tekst3 = Tekst3,
                DocumentHash = DocumentHash,
                DocumentProductsHash = DocumentProductsHash,
                DocumentProducts = this.DocumentProducts?.Select(x => x.AsDocumentProductApi()).ToList(),
            };

            return result;
        }
    }
}
