/*
 * Walks the repeated nodes of an XML document and reads values relative to the current node. An
 * InitXmlDocumentIterator overload selects the nodes matching a root XPath from a string reader or
 * a file, then moves onto the first node. ReadXPathValue and ReadXPathValues evaluate XPaths
 * against Current, and MoveNext advances, so Init must come first and every read depends on the
 * iterator's position. Separately, GetAllFileXpaths loads a file and lists its distinct element
 * paths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.XPath;
using ServiceStack.Common.Extensions;
using EvroTec.Hurt.Core.Komponenty.Interfejsy;

namespace EvroTec.Hurt.Core.Komponenty.Implementacje
{
    public class XmlNodeService : IXmlNodeService
    {
        private const string InvalidXpathErrorMessasge = "Błędny format XPath - moduł nie może dalej działać.";

        private XPathNodeIterator Iterator
        {
            get; set;
        }

        /// <summary>
        /// Before any initialization there is no iterator, so Count returns 0 instead of failing.
        /// </summary>
        public int Count
        {
            get => Iterator?.Count ?? 0;
        }

        public void InitXmlDocumentIterator(StringReader stream, string rootXPath)
        {
            Iterator = new XPathDocument(stream).CreateNavigator().Select(rootXPath);
            // This first MoveNext puts the iterator on the first matched node so reads can start
            // at once. Its result is not checked, so callers use Count to learn whether anything
            // matched.
            Iterator.MoveNext();
        }

        public void InitXmlDocumentIterator(string fileUri, string rootXPath)
        {
            Iterator = new XPathDocument(fileUri).CreateNavigator().Select(rootXPath);
            Iterator.MoveNext();
        }

        public bool MoveNext()
        {
            return Iterator.MoveNext();
        }

        public string ReadXPathValue(string xPath, bool throwIfNodeNotFound = true)
        {
            var node = Iterator.Current.SelectSingleNode(xPath);
            if (node == null)
            {
                if (throwIfNodeNotFound)
                {
                    // The message includes the current node's inner XML to show which record
                    // lacked the path.
                    throw new Exception("Brak elementu dla xPath: " + xPath + ", dla xmla: " + Iterator.Current.InnerXml);
                }
                else
                {
                    // A missing optional node returns null, which differs from the empty string of
                    // an existing empty node.
                    return null;
                }
            }

            return node.Value;
        }

        public string[] ReadXPathValues(string xPath)
        {
            var nodeIterator = Iterator.Current.Select(xPath);
            // The array is sized from Count before enumeration, and each node's ToString gives its
            // string value.
            string[] collection = new string[nodeIterator.Count];

            int i = 0;
            foreach (var item in nodeIterator)
            {
                collection[i] = item.ToString();
                i++;
            }

            return collection;
        }

        public void ValidateXpath(string xPath)
        {
            try
            {
                XPathExpression.Compile(xPath);
            }
            catch
            {
                // Every compile error is replaced by one fixed message, and the original exception
                // is not kept.
                throw new Exception(InvalidXpathErrorMessasge);
            }
        }

        /// <summary>
        /// Validates every XPath, then counts nodes from the current position to the end. Right
        /// after initialization with 3 matches, the do-loop counts 1, then 2 and 3 as MoveNext
        /// succeeds, and stops when it fails. Afterwards the iterator sits past the last node.
        /// </summary>
        public int Iterate(string[] productXpaths)
        {
            int iloscWczytanychOfert = 0;
            productXpaths.ForEach(x => ValidateXpath(x));

            if (Count == 0)
            {
                return iloscWczytanychOfert;
            }

            do
            {
                iloscWczytanychOfert++;
            }
            while (MoveNext());

            return iloscWczytanychOfert;
        }

        public string[] GetAllFileXpaths(string fileUrl)
        {
            List<string> xpaths = new List<string>();

            XPathDocument doc = new XPathDocument(fileUrl);
            XPathNavigator nav = doc.CreateNavigator();

            // From the document root this moves to the first child, normally the root element, and
            // the recursion starts there with an empty path.
            nav.MoveToFirstChild();
            GetAllXPaths(xpaths, nav, "");
            return xpaths.ToArray();
        }

        private void GetAllXPaths(List<string> allNodes, XPathNavigator navigator, string currentPath)
        {
            if (navigator.NodeType == XPathNodeType.Element)
            {
                // Elements with attributes also get a path with one [@name='value'] predicate per
                // attribute, added before the plain path. Example: <a><b id="1"/><b id="2"/></a>
                // yields "/a", "/a/b[@id='1']", "/a/b", "/a/b[@id='2']", and the second "/a/b" is
                // dropped as a duplicate.
                if (navigator.HasAttributes)
                {
                    // The clone walks the attributes while the caller's navigator stays on the
                    // element.
                    XPathNavigator attributeNavigator = navigator.Clone();
                    string attributeString = currentPath + "/" + attributeNavigator.Name;
                    attributeNavigator.MoveToFirstAttribute();
                    attributeString += "[@" + attributeNavigator.Name + "='" + attributeNavigator.Value + "']";
                    while (attributeNavigator.MoveToNextAttribute())
                    {
                        attributeString += "[@" + attributeNavigator.Name + "='" + attributeNavigator.Value + "']";
                    }
                    AddNode(allNodes, attributeString);

                }
                currentPath += "/" + navigator.Name;
                AddNode(allNodes, currentPath);
                if (navigator.HasChildren)
                {
                    XPathNavigator childNavigator = navigator.Clone();
                    childNavigator.MoveToFirstChild();
                    // Children are visited in document order on a clone. Non-element children,
                    // such as text, fail the NodeType check and add nothing.
                    while (childNavigator != null)
                    {
                        GetAllXPaths(allNodes, childNavigator, currentPath);
                        if (!childNavigator.MoveToNext())
                        {
                            childNavigator = null;
                        }
                    }
                }
            }
        }

        private void AddNode(List<string> allNodes, string currentPath)
        {
            // Contains is a linear scan, and the list keeps the order in which each path first
            // occurred.
            if (!allNodes.Contains(currentPath))
            {
                allNodes.Add(currentPath);
            }
        }
    }
}
