// Stand-in for the UPS Rate web service (SOAP 1.1 ProcessRate of XOLTWS Rate v1.1), which can't be had here.
// An HttpListener on 127.0.0.1 that parses the RateRequest it is sent and answers a RateResponse whose total
// charges come from the packages (weight, declared value), the shipment's COD and the tariff read at start;
// it answers a SOAP fault with UPS's error detail for an unknown service, no package, a too heavy package or a request
// it can't read (10001).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace UpsRate
{
    public class SerwerUpsRate : IDisposable
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Rate = "http://www.ups.com/XMLSchema/XOLTWS/Rate/v1.1";
        private static readonly XNamespace Common = "http://www.ups.com/XMLSchema/XOLTWS/Common/v1.0";
        private static readonly XNamespace Err = "http://www.ups.com/XMLSchema/XOLTWS/Error/v1.1";

        private readonly HttpListener listener = new HttpListener();
        private readonly Taryfa taryfa;

        /// <param name="prefiks">e.g. http://127.0.0.1:18702/</param>
        public SerwerUpsRate(string prefiks, Taryfa taryfa)
        {
            this.taryfa = taryfa;
            listener.Prefixes.Add(prefiks);
            listener.Start();
            new Thread(Obsluguj) { IsBackground = true }.Start();
        }

        private void Obsluguj()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string odpowiedz;
                int status = 200;
                try
                {
                    using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    {
                        odpowiedz = Wycen(XDocument.Parse(reader.ReadToEnd()));
                    }
                }
                catch (Exception ex)
                {
                    status = 500;
                    odpowiedz = Koperta(new XElement(Soap + "Fault",
                        new XElement("faultcode", "Client"),
                        new XElement("faultstring", "An exception has been raised as a result of client data."),
                        new XElement("detail", new XElement(Err + "Errors", new XAttribute(XNamespace.Xmlns + "err", Err),
                            new XElement(Err + "ErrorDetail",
                                new XElement(Err + "Severity", "Hard"),
                                new XElement(Err + "PrimaryErrorCode",
                                    new XElement(Err + "Code", (ex as BladUps)?.Kod ?? "10001"),
                                    new XElement(Err + "Description", ex.Message)))))));
                }
                var bajty = Encoding.UTF8.GetBytes(odpowiedz);
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "text/xml; charset=utf-8";
                ctx.Response.ContentLength64 = bajty.Length;
                ctx.Response.OutputStream.Write(bajty, 0, bajty.Length);
                ctx.Response.Close();
            }
        }

        private string Wycen(XDocument zapytanie)
        {
            // UPS prices by the shipper and ship-to addresses and the package dimensions, and it
            // requires access credentials. This stub reads only the service code, each package's
            // weight and declared value, and the COD amount, and it ignores the SOAP header and
            // the addresses.
            var shipment = zapytanie.Root.Element(Soap + "Body").Element(Rate + "RateRequest").Element(Rate + "Shipment");
            var kodUslugi = (string)shipment.Element(Rate + "Service")?.Element(Rate + "Code");
            if (kodUslugi == null || !taryfa.Uslugi.TryGetValue(kodUslugi, out var cena))
            {
                throw new BladUps("111210", "The requested service is unavailable between the selected locations.");
            }
            var paczki = shipment.Elements(Rate + "Package").ToList();
            if (paczki.Count == 0)
            {
                throw new BladUps("111031", "The shipment weight must be greater than 0 kg.");
            }
            decimal suma = 0;
            foreach (var paczka in paczki)
            {
                // The weight's UnitOfMeasure is not read. A value sent in pounds is priced and
                // checked against MaxWagaPaczki as if it were kilograms, whereas UPS uses the unit
                // given.
                var waga = Liczba(paczka.Element(Rate + "PackageWeight")?.Element(Rate + "Weight"));
                if (waga > taryfa.MaxWagaPaczki)
                {
                    throw new BladUps("111036", "The maximum per package weight for the selected service from the selected country is " + taryfa.MaxWagaPaczki.ToString("0.##", CultureInfo.InvariantCulture) + " kg.");
                }
                var wartosc = Liczba(paczka.Element(Rate + "PackageServiceOptions")?.Element(Rate + "DeclaredValue")?.Element(Rate + "MonetaryValue"));
                suma += cena[0] + cena[1] * waga + wartosc * taryfa.Ubezpieczenie / 100;
            }
            var cod = shipment.Element(Rate + "ShipmentServiceOptions")?.Element(Rate + "COD");
            if (cod != null)
            {
                suma += Math.Max(taryfa.PobranieMin, Liczba(cod.Element(Rate + "CODAmount")?.Element(Rate + "MonetaryValue")) * taryfa.Pobranie / 100);
            }
            suma = Math.Round(suma, 2);

            var wycena = new XElement(Rate + "RatedShipment",
                new XElement(Rate + "Service", new XElement(Rate + "Code", kodUslugi)),
                Oplata("TotalCharges", suma));
            if (shipment.Element(Rate + "ShipmentRatingOptions")?.Element(Rate + "NegotiatedRatesIndicator") != null)
            {
                // UPS takes negotiated rates from the shipper account's contract. Here the
                // negotiated total is the list total less the tariff's fixed RabatNegocjowany
                // percent; for example, 100.00 with 10 gives 90.00.
                wycena.Add(new XElement(Rate + "NegotiatedRateCharges", Oplata("TotalCharge", Math.Round(suma * (1 - taryfa.RabatNegocjowany / 100), 2))));
            }
            return Koperta(new XElement(Rate + "RateResponse", new XAttribute(XNamespace.Xmlns + "rate", Rate),
                new XElement(Common + "Response", new XAttribute(XNamespace.Xmlns + "common", Common),
                    new XElement(Common + "ResponseStatus",
                        new XElement(Common + "Code", "1"),
                        new XElement(Common + "Description", "Success"))),
                wycena));
        }

        private XElement Oplata(string nazwa, decimal kwota)
        {
            return new XElement(Rate + nazwa,
                new XElement(Rate + "CurrencyCode", taryfa.Waluta),
                new XElement(Rate + "MonetaryValue", kwota.ToString("0.00", CultureInfo.InvariantCulture)));
        }

        private static string Koperta(XElement tresc)
        {
            return new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soapenv", Soap),
                new XElement(Soap + "Header"), new XElement(Soap + "Body", tresc))).ToString(SaveOptions.DisableFormatting);
        }

        private static decimal Liczba(XElement e) => e == null ? 0 : decimal.Parse(e.Value, CultureInfo.InvariantCulture);

        public void Dispose()
        {
            listener.Close();
        }

        private class BladUps : Exception
        {
            public string Kod { get; }

            public BladUps(string kod, string opis) : base(opis)
            {
                Kod = kod;
            }
        }
    }
}
