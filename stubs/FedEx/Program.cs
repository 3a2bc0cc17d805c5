// Stands in for the FedEx API (apis.fedex.com) that the address validator FedExExternalAddressValidator calls.
// An HttpListener on 127.0.0.1:<port>; postal codes it knows come from fedex-postcodes.txt beside it (country;code;town):
//   POST /oauth/token                  form grant_type=client_credentials, client_id, client_secret; when id and secret are
//                                      the ones it was started with, answers a new bearer token (expires_in), else 401;
//   POST /country/v1/postal/validate   needs a token it issued (Authorization: Bearer); JSON countryCode and postalCode:
//                                      a known code answers 200 with output (cleaned code, town), another one 400 with errors.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EvroTec.Stubs.FedEx
{
    public static class Program
    {
        private const int TokenSeconds = 3600;

        private static readonly Dictionary<string, DateTime> Tokens = new Dictionary<string, DateTime>();
        private static readonly Dictionary<string, string> Towns = new Dictionary<string, string>();
        private static string _clientId;
        private static string _clientSecret;

        public static int Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out var port))
            {
                Console.Error.WriteLine("usage: mono FedEx.exe <port> [<client id> <client secret>]  (else ClientId/ClientSecret from FedEx.exe.config)");
                return 2;
            }
            _clientId = args.Length > 2 ? args[1] : ConfigurationManager.AppSettings["ClientId"];
            _clientSecret = args.Length > 2 ? args[2] : ConfigurationManager.AppSettings["ClientSecret"];
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fedex-postcodes.txt");
            foreach (var line in File.ReadAllLines(file, Encoding.UTF8).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")))
            {
                var parts = line.Split(';');
                Towns[Key(parts[0], parts[1])] = parts[2].Trim();
            }

            return StandInListener.Run(port, $"FedEx API stand-in ({Towns.Count} postal codes)", Handle);
        }

        private static void Handle(HttpListenerContext context)
        {
            var path = context.Request.Url.AbsolutePath.TrimEnd('/');
            if (context.Request.HttpMethod != "POST")
            {
                context.Response.StatusCode = 404;
                return;
            }
            string body = StandInListener.ReadBody(context);
            if (path == "/oauth/token")
            {
                var form = body.Split('&').Select(p => p.Split(new[] { '=' }, 2))
                    .ToDictionary(p => WebUtility.UrlDecode(p[0]), p => p.Length > 1 ? WebUtility.UrlDecode(p[1]) : "");
                form.TryGetValue("grant_type", out var grant);
                form.TryGetValue("client_id", out var id);
                form.TryGetValue("client_secret", out var secret);
                if (grant != "client_credentials" || id != _clientId || secret != _clientSecret)
                {
                    Write(context, 401, Errors("NOT.AUTHORIZED.ERROR", "The given client credentials were not valid. Please modify your request and try again."));
                    return;
                }
                var token = Convert.ToBase64String(Guid.NewGuid().ToByteArray());
                Tokens[token] = DateTime.UtcNow.AddSeconds(TokenSeconds);
                Write(context, 200, new JObject { ["access_token"] = token, ["token_type"] = "bearer", ["expires_in"] = TokenSeconds - 1, ["scope"] = "CXS" });
            }
            else if (path == "/country/v1/postal/validate")
            {
                var authorization = context.Request.Headers["Authorization"] ?? "";
                var bearer = authorization.StartsWith("Bearer ") ? authorization.Substring(7) : null;
                if (bearer == null || !Tokens.TryGetValue(bearer, out var expires) || expires < DateTime.UtcNow)
                {
                    Write(context, 401, Errors("NOT.AUTHORIZED.ERROR", "Access token expired or invalid. Please modify your request and try again."));
                    return;
                }
                JObject request;
                try
                {
                    request = JObject.Parse(body);
                }
                catch (JsonReaderException ex)
                {
                    Write(context, 400, Errors("INVALID.INPUT.EXCEPTION", "Invalid field value in the input: " + ex.Message));
                    return;
                }
                var country = (string)request.GetValue("countryCode", StringComparison.OrdinalIgnoreCase) ?? "";
                var postalCode = (string)request.GetValue("postalCode", StringComparison.OrdinalIgnoreCase) ?? "";
                // A code counts as valid only if fedex-postcodes.txt lists it for that country,
                // whereas the real FedEx service checks codes against its own postal data.
                if (!Towns.TryGetValue(Key(country, postalCode), out var town))
                {
                    Write(context, 400, Errors("POSTALCODE.NOT.FOUND", $"Postal code {postalCode} is not valid for country {country}."));
                    return;
                }
                Write(context, 200, new JObject
                {
                    ["transactionId"] = Guid.NewGuid().ToString(),
                    ["output"] = new JObject
                    {
                        ["cleanedPostalCode"] = Clean(postalCode),
                        ["countryCode"] = country.ToUpperInvariant(),
                        ["cityFirstInitials"] = town.Substring(0, 1).ToUpperInvariant(),
                        ["locationDescriptions"] = new JArray(new JObject { ["city"] = town, ["requestedCarrierCode"] = (string)request.GetValue("carrierCode", StringComparison.OrdinalIgnoreCase) })
                    }
                });
            }
            else
            {
                context.Response.StatusCode = 404;
            }
        }

        /// <summary> Postal code as FedEx cleans it: upper case, no spaces or dashes. </summary>
        private static string Clean(string postalCode) => new string(postalCode.Where(char.IsLetterOrDigit).ToArray()).ToUpperInvariant();

        private static string Key(string country, string postalCode) => country.Trim().ToUpperInvariant() + ";" + Clean(postalCode);

        private static JObject Errors(string code, string message)
        {
            return new JObject
            {
                ["transactionId"] = Guid.NewGuid().ToString(),
                ["errors"] = new JArray(new JObject { ["code"] = code, ["message"] = message })
            };
        }

        private static void Write(HttpListenerContext context, int status, JObject json)
        {
            var bytes = Encoding.UTF8.GetBytes(json.ToString(Formatting.None));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
