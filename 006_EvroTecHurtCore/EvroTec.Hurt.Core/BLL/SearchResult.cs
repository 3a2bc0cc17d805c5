using System.Xml.Serialization;

namespace EvroTec.Hurt.Core.BLL
{
    /// <summary>
    /// Jedno miasto z odpowiedzi wyszukiwania TNT.
    /// </summary>
    public class SearchResult
    {
        [XmlElement("searchTown")]
        public string SearchTown { get; set; }
    }
}
