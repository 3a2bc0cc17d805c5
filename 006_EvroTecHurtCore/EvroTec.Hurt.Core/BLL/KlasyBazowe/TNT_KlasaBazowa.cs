using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.BLL.ZewnetrznePolaczenia;

namespace EvroTec.Hurt.Core.BLL.KlasyBazowe
{
    /// <summary>
    /// Wspólna część usług TNT (walidator adresu, lista miast): zapytanie XML searchRequest z krajem, miastem i kodem
    /// pocztowym oraz odczyt odpowiedzi XML.
    /// </summary>
    public abstract class TNT_KlasaBazowa
    {
        protected TNT_KlasaBazowa() : this(new TNTZewnetrznePolaczenie())
        {
        }

        protected TNT_KlasaBazowa(IZewnetrznePolaczenie zewnetrznePolaczenie)
        {
            ZewnetrznePolaczenie = zewnetrznePolaczenie;
        }

        protected IZewnetrznePolaczenie ZewnetrznePolaczenie { get; }

        protected string ZbudujXmlaZAdresem(AddressDto adres)
        {
            return ZbudujXmlaZAdresem(adres.Country?.Symbol, adres.City, adres.PostalCode);
        }

        /// <summary> Zapytanie o miasta; puste miasto nie jest wysyłane. </summary>
        protected string ZbudujXmlaZAdresem(string symbolKraju, string miasto, string kodPocztowy)
        {
            var zapytanie = new XElement("searchRequest",
                new XElement("country", symbolKraju),
                string.IsNullOrWhiteSpace(miasto) ? null : new XElement("town", miasto.Trim()),
                new XElement("postcode", kodPocztowy?.Trim()));
            return new XDocument(new XDeclaration("1.0", "UTF-8", null), zapytanie).Declaration + zapytanie.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary> Odpowiedź jako obiekt T; null, gdy jest pusta albo jest innym dokumentem (np. błędem usługi). </summary>
        protected T DeserializujOdpowiedz<T>(string odpowiedz) where T : class
        {
            if (string.IsNullOrWhiteSpace(odpowiedz))
            {
                return null;
            }

            var serializer = new XmlSerializer(typeof(T));
            try
            {
                using (var czytnik = XmlReader.Create(new StringReader(odpowiedz)))
                {
                    return serializer.CanDeserialize(czytnik) ? (T)serializer.Deserialize(czytnik) : null;
                }
            }
            catch (XmlException)
            {
                return null;
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }
    }
}
