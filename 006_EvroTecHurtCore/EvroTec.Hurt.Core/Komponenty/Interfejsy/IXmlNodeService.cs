/*
 * Walks the XML nodes selected by a root XPath and reads values by XPath.
 */
using System.IO;

namespace EvroTec.Hurt.Core.Komponenty.Interfejsy
{
    /// <summary>
    /// Przechodzenie po węzłach pliku XML wskazanych przez XPath
    /// </summary>
    public interface IXmlNodeService
    {
        int Count { get; }

        /// <summary>
        /// The XML comes either from a StringReader or from a file URI.
        /// </summary>
        void InitXmlDocumentIterator(StringReader stream, string rootXPath);

        void InitXmlDocumentIterator(string fileUri, string rootXPath);

        bool MoveNext();

        /// <summary>
        /// By default, a node that cannot be found causes an exception.
        /// </summary>
        string ReadXPathValue(string xPath, bool throwIfNodeNotFound = true);

        string[] ReadXPathValues(string xPath);

        void ValidateXpath(string xPath);

        int Iterate(string[] productXpaths);

        string[] GetAllFileXpaths(string fileUrl);
    }
}
