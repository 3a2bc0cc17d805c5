/*
 * Classes whose properties each return their own name through nameof, so every value is a string
 * key equal to the property name, labelled by a FriendlyName attribute and marked
 * WidoczneListaAdmin. The base class holds the common keys, and each subclass inherits them and
 * adds its own. ElementyListaPozycjiZaPunkty and ElementyListaPozycjiMetkaVat also implement
 * IElementListaPozycjiMetka.
 */
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using System.ComponentModel.DataAnnotations;

namespace EvroTec.Hurt.Model.Web.Koszyk.ElementyListyPozycji
{
    public class ElementyListaPozycji
    {
        [WidoczneListaAdmin]
        [AtrybutyKlas.FriendlyName("Kolumna data dodania (stara kontrolka)")]
        public string KolumnaDataDodania => nameof(KolumnaDataDodania);

        [WidoczneListaAdmin]
        [AtrybutyKlas.FriendlyName("Metka rodzinowa")]
        public string MetkaRodzinowa => nameof(MetkaRodzinowa);

        [WidoczneListaAdmin]
        [AtrybutyKlas.FriendlyName("Zdjęcie (stara kontrolka)")]
        public string ZdjecieProduktu => nameof(ZdjecieProduktu);

        [WidoczneListaAdmin]
        [AtrybutyKlas.FriendlyName("Nazwa")]
        public string NazwaProduktu => nameof(NazwaProduktu);

        [WidoczneListaAdmin]
        [AtrybutyKlas.FriendlyName("Symbol")]
        public string SymbolProduktu => nameof(SymbolProduktu);

        [WidoczneListaAdmin]
        [AtrybutyKlas.FriendlyName("Kod kreskowy")]
        public string KodKreskowyProduktu => nameof(KodKreskowyProduktu);

        [WidoczneListaAdmin]
        [AtrybutyKlas.FriendlyName("Waga (stara kontrolka)")]
        public string WagaProduktu => nameof(WagaProduktu);
    }

    /// <summary>
    /// Inherits all base keys and adds CenaPozycjiWGotowce, WartoscPozycjiWGotowce and
    /// MetkaProduktu, the last being the key it shares with the other IElementListaPozycjiMetka
    /// class.
    /// </summary>
    public class ElementyListaPozycjiZaPunkty : ElementyListaPozycji, IElementListaPozycjiMetka
    {
        [WidoczneListaAdmin]
        [AtrybutyKlas.FriendlyName("Cena pozycji w gotówce (stara kontrolka)")]
        public string CenaPozycjiWGotowce => nameof(CenaPozycjiWGotowce);

        [WidoczneListaAdmin]
        [AtrybutyKlas.FriendlyName("Wartość pozycji w gotówce (stara kontrolka)")]
        public string WartoscPozycjiWGotowce => nameof(WartoscPozycjiWGotowce);

        [WidoczneListaAdmin]
        [AtrybutyKlas.FriendlyName("Metka produktu")]
        public string MetkaProduktu => nameof(MetkaProduktu);
    }

    /// <summary>
    /// Base keys plus VatProduktu and VatWartoscProduktu. Two further classes derive from it and so
    /// inherit both.
    /// </summary>
    public class ElementyListaPozycjiVAT : ElementyListaPozycji
    {
        [WidoczneListaAdmin]
        [AtrybutyKlas.FriendlyName("VAT - %")]
        public string VatProduktu => nameof(VatProduktu);

        [WidoczneListaAdmin]
        [AtrybutyKlas.FriendlyName("VAT - wartość")]
        public string VatWartoscProduktu => nameof(VatWartoscProduktu);
    }

    /// <summary>
    /// Declares its own MetkaProduktu, with the same key string as ElementyListaPozycjiZaPunkty,
    /// because neither class inherits that property from a shared base.
    /// </summary>
    public class ElementyListaPozycjiMetkaVat : ElementyListaPozycjiVAT, IElementListaPozycjiMetka
    {
        [WidoczneListaAdmin]
        [AtrybutyKlas.FriendlyName("Metka produktu")]
        public string MetkaProduktu => nameof(MetkaProduktu);
    }

    /// <summary>
    /// Extends the VAT key set, so it carries VatProduktu and VatWartoscProduktu plus
    /// ZdjecieKazdegoDzieckaWRodzinie and CenaHurtowa.
    /// </summary>
    public class ElementyListaPozycjiDodanePrzezKlienta : ElementyListaPozycjiVAT
    {
        [WidoczneListaAdmin]
        [AtrybutyKlas.FriendlyName("Zdjęcie każdego dziecka w rodzinie(Dezaktywuje rodziny w koszyku)")]
        public string ZdjecieKazdegoDzieckaWRodzinie => nameof(ZdjecieKazdegoDzieckaWRodzinie);

        [WidoczneListaAdmin]
        [AtrybutyKlas.FriendlyName("Cena hurtowa")]
        public string CenaHurtowa => nameof(CenaHurtowa);
    }
}
