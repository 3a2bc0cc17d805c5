// Stands in for the TNT ExpressConnect town/postcode search (express.tnt.com/expressconnect/pricing/gettownpost) that
// TNTZewnetrznePolaczenie posts to for the TNT address validator and the TNT town provider.
// An HttpListener on 127.0.0.1:<port>; towns it knows come from tnt-towns.txt beside it (country;postcode;town):
//   POST /expressconnect/pricing/gettownpost   Basic auth with the user name and password it was started with (else 401);
//        XML <searchRequest> with country, postcode and optionally town: answers <searchResults> with a <searchResult>
//        (searchTown, searchPostcode) for each known town of that country and postcode (and that name, when given),
//        and <searchError> (errorCode, errorMessage) when none matches; malformed XML gets 400.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace EvroTec.Stubs.TNT
{
    public static class Program
    {
        private const string SearchPath = "/expressconnect/pricing/gettownpost";

        private static readonly List<string[]> Towns = new List<string[]>();
        private static string _authorization;

        public static int Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out var port))
            {
                Console.Error.WriteLine("usage: mono TNT.exe <port> [<user name> <password>]  (else UserName/Password from TNT.exe.config)");
                return 2;
            }
            var user = args.Length > 2 ? args[1] : ConfigurationManager.AppSettings["UserName"];
            var password = args.Length > 2 ? args[2] : ConfigurationManager.AppSettings["Password"];
            _authorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tnt-towns.txt");
            Towns.AddRange(File.ReadAllLines(file, Encoding.UTF8).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")).Select(l => l.Split(';')));

            return StandInListener.Run(port, $"TNT town search stand-in ({Towns.Count} towns, {SearchPath})", Handle);
        }

        private static void Handle(HttpListenerContext context)
        {
            if (context.Request.HttpMethod != "POST" || context.Request.Url.AbsolutePath.TrimEnd('/') != SearchPath)
            {
                context.Response.StatusCode = 404;
                return;
            }
            if (context.Request.Headers["Authorization"] != _authorization)
            {
                context.Response.StatusCode = 401;
                context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"ExpressConnect\"");
                return;
            }
            XElement request;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                try
                {
                    request = XDocument.Parse(reader.ReadToEnd()).Root;
                }
                catch (XmlException ex)
                {
                    Write(context, 400, new XElement("searchError", new XElement("errorCode", "400"), new XElement("errorMessage", "Malformed XML: " + ex.Message)));
                    return;
                }
            }
            if (request.Name != "searchRequest")
            {
                Write(context, 400, new XElement("searchError", new XElement("errorCode", "400"), new XElement("errorMessage", "Unknown request: " + request.Name)));
                return;
            }

            var country = ((string)request.Element("country") ?? "").Trim();
            var postcode = ((string)request.Element("postcode") ?? "").Trim();
            var town = ((string)request.Element("town") ?? "").Trim();
            var found = Towns.Where(t => string.Equals(t[0], country, StringComparison.OrdinalIgnoreCase)
                                         && Clean(t[1]) == Clean(postcode)
                                         && (town.Length == 0 || string.Equals(t[2], town, StringComparison.OrdinalIgnoreCase)))
                .ToList();
            if (found.Count == 0)
            {
                Write(context, 200, new XElement("searchError", new XElement("errorCode", "NO_MATCH"),
                    new XElement("errorMessage", $"No town {town} with postcode {postcode} in country {country}".Replace("  ", " "))));
                return;
            }
            Write(context, 200, new XElement("searchResults", found.Select(t =>
                new XElement("searchResult", new XElement("searchTown", t[2]), new XElement("searchPostcode", t[1])))));
        }

        private static string Clean(string postcode) => new string(postcode.Where(char.IsLetterOrDigit).ToArray()).ToUpperInvariant();

        private static void Write(HttpListenerContext context, int status, XElement xml)
        {
            var bytes = Encoding.UTF8.GetBytes(new XDeclaration("1.0", "UTF-8", null) + xml.ToString(SaveOptions.DisableFormatting));
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
