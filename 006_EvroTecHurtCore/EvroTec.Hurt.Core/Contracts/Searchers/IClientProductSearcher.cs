/*
 * Searches a client's products by phrase. One path builds per-product hashes keyed by product ID
 * from chosen fields and a language, then filters those hashes by a phrase and a search mode.
 * Other paths search product collections directly. Results come back as product IDs, lists of
 * found products, or one package of products with a total count. Helper members strip diacritics
 * and test how a phrase matches a text.
 */
using System.Collections.Generic;

using EvroTec.Hurt.Core.ModelBLL.Interfejsy;

using EvroTec.Hurt.Core.BLL;

using EvroTec.Hurt.Core.ModelBLL;

using EvroTec.Hurt.Model.Enums;

using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Contracts.Searchers
{
    /// <summary>
    /// Wyszukiwarka produktów dla klienta.
    /// </summary>
    public interface IClientProductSearcher
    {
        /// <summary>
        /// Caps results at 1000 by default; an optional set of product IDs can restrict the
        /// products searched.
        /// </summary>
        long[] FiltrowanieProduktowWedlugSzukanejFrazy( string szukanaFraza, HashSet<string> szukanePola,
                    IKlient klient, int jezyk, ProduktKlienta[] produktyWirtualne,
                    Dictionary<long, IProduktKlienta> produktyKlienta,
                    HashSet<long> filtrujWgProduktowIds = null, int maxLiczbaWynikow = 1000 );

        List<SzukanyProdukt> FiltrujProduktyDlaSzukania( Dictionary<long, HasheProduktowDoSzukania> hasheProduktow,
                    string szukanaFraza, SposobSzukaniaProduktow sposob );


       
        /// <summary>
        /// Returns one package of at most packageSize products and reports the total count through
        /// productCount.
        /// </summary>
        List<IProduktKlienta> GetProductsWithSearchPhrase( string phrase, IKlient client, int langId, IList<ProduktKlienta> products, int packageNumber, int packageSize, out int productCount );

        /// <summary>
        /// Usuwa polskie znaki diakrytyczne.
        /// </summary>
        string RemoveDiacritics(string text);
        /// <summary>
        /// A match also updates the caller's rank through the ref parameter.
        /// </summary>
        bool ContainsExaclyPhrase( string searchedText, List<string> searchPhrases, bool ignoreNumbersAtTheBiginnigOrEnd, ref long rank );

        bool PhraseStartOrEnd( string searchingPhrase, out int index );

        List<SzukanyProdukt> FilterProducts( Dictionary<long, HasheProduktowDoSzukania> hasheProduktow,
                    string searchingPhrase, SposobSzukaniaProduktow sposob );

        Dictionary<long, HasheProduktowDoSzukania> WygenerujHasheDlaProduktow( string[] listaPol, int jezykId,
                    Dictionary<long, long> slownikProduktowIPodbic, List<IProduktKlienta> produktyRozpatrywane,
                    bool ignoreDiacritics );
    }
}
