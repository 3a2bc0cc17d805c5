using System.Collections.Generic;
using System.Xml.Serialization;

namespace EvroTec.Hurt.Core.BLL
{
    /// <summary>
    /// Odpowiedź wyszukiwania miast TNT (searchResults): miasta pasujące do kraju i kodu pocztowego.
    /// </summary>
    [XmlRoot("searchResults")]
    public class SearchResults
    {
        [XmlElement("searchResult")]
        public List<SearchResult> SearchResult { get; set; }
    }
}
