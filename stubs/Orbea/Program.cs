// Stands in for the Orbea veloconnect service (api.orbea.veloconnect.io) that the platform module
// SendProductStateToOrbea posts its veloconnect StockTransmitB2BRequest (stock-B2B-1.4) to.
// An HttpListener on 127.0.0.1:<port>:
//   POST /       takes the XML request, checks BuyersID and Credential/Password against the login and password
//                it was started with, stores the stock lines and answers with a veloconnect-style status;
//   GET  /stock  gives back the stored lines as XML, so a test can check what the module sent.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace EvroTec.Stubs.Orbea
{
    public static class Program
    {
        private static readonly XNamespace Stock = "urn:veloconnect:stock-B2B-1.4";
        private static readonly XNamespace Vct = "urn:veloconnect:transaction-1.0";
        private static readonly XNamespace Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-1.0";
        private static readonly XNamespace Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-1.0";

        private static readonly List<XElement> Lines = new List<XElement>();
        private static string _login;
        private static string _password;

        public static int Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out var port))
            {
                Console.Error.WriteLine("usage: mono Orbea.exe <port> [<login> <password>]  (else Login/Password from Orbea.exe.config)");
                return 2;
            }
            _login = args.Length > 2 ? args[1] : ConfigurationManager.AppSettings["Login"];
            _password = args.Length > 2 ? args[2] : ConfigurationManager.AppSettings["Password"];

            return StandInListener.Run(port, "Orbea veloconnect stand-in", Handle);
        }

        private static void Handle(HttpListenerContext context)
        {
            var method = context.Request.HttpMethod;
            var path = context.Request.Url.AbsolutePath.TrimEnd('/');
            if (method == "POST" && path == "")
            {
                string body = StandInListener.ReadBody(context);
                Write(context, Transmit(body));
            }
            else if (method == "GET" && path == "/stock")
            {
                Write(context, new XElement("Stock", Lines));
            }
            else
            {
                context.Response.StatusCode = 404;
            }
        }

        private static XElement Transmit(string body)
        {
            XElement request;
            try
            {
                request = XDocument.Parse(body).Root;
            }
            catch (XmlException ex)
            {
                return Answer(false, 400, "Malformed XML: " + ex.Message);
            }
            if (request.Name != Stock + "StockTransmitB2BRequest")
            {
                return Answer(false, 400, "Unknown request: " + request.Name);
            }

            var buyersId = (string)request.Element(Vct + "BuyersID");
            var password = (string)request.Element(Vct + "Credential")?.Element(Vct + "Password");
            if (buyersId != _login || password != _password)
            {
                return Answer(false, 401, "Authentication failed for BuyersID " + buyersId);
            }

            // A complete transmission replaces the whole stock list; any other one updates the items it names.
            if ((string)request.Element(Stock + "Frequence") == "Complete")
            {
                Lines.Clear();
            }
            var received = request.Elements(Stock + "StockTransmitB2BLine")
                .Select(l => new XElement("Line",
                    new XElement("SellersItemID", (string)l.Element(Cac + "SellersItemIdentification")?.Element(Cac + "ID")),
                    new XElement("BuyersItemID", (string)l.Element(Cac + "BuyersItemIdentification")?.Element(Cac + "ID")),
                    new XElement("Quantity", (string)l.Element(Cbc + "Quantity")),
                    new XElement("Availability", (string)l.Element(Stock + "Availability"))))
                .ToList();
            foreach (var line in received)
            {
                Lines.RemoveAll(x => (string)x.Element("SellersItemID") == (string)line.Element("SellersItemID"));
                Lines.Add(line);
            }
            return Answer(true, 200, $"{received.Count} stock lines received, {Lines.Count} stored");
        }

        private static XElement Answer(bool succeeded, int statusCode, string message)
        {
            return new XElement(Stock + "StockTransmitB2BResponse",
                new XAttribute(XNamespace.Xmlns + "vct", Vct),
                new XElement(Vct + "IsSucceeded", succeeded ? "true" : "false"),
                new XElement(Vct + "StatusCode", statusCode),
                new XElement(Vct + "StatusMessage", message));
        }

        private static void Write(HttpListenerContext context, XElement xml)
        {
            var bytes = Encoding.UTF8.GetBytes(xml.ToString());
            context.Response.ContentType = "application/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
