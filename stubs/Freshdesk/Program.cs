// Stands in for the Freshdesk tickets API (autovalid.freshdesk.com) that the platform module
// WyslijFormularzeDoAutovalid posts its tickets to. An HttpListener on 127.0.0.1:<port>, every route
// behind Basic auth "<api key>:X" as Freshdesk does (the user name must be the key it was started with):
//   POST /api/v2/tickets       stores the JSON ticket under the next id and answers 201 with the ticket (id included);
//   GET  /api/v2/tickets       all stored tickets;
//   GET  /api/v2/tickets/{id}  one stored ticket, 404 when there is none.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EvroTec.Stubs.Freshdesk
{
    public static class Program
    {
        private const string Tickets = "/api/v2/tickets";

        private static readonly List<JObject> Stored = new List<JObject>();
        private static string _apiKey;

        public static int Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out var port))
            {
                Console.Error.WriteLine("usage: mono Freshdesk.exe <port> [<api key>]  (else ApiKey from Freshdesk.exe.config)");
                return 2;
            }
            _apiKey = args.Length > 1 ? args[1] : ConfigurationManager.AppSettings["ApiKey"];

            return StandInListener.Run(port, "Freshdesk stand-in", Handle);
        }

        private static void Handle(HttpListenerContext context)
        {
            var method = context.Request.HttpMethod;
            var path = context.Request.Url.AbsolutePath.TrimEnd('/');
            if (!Authorized(context.Request.Headers["Authorization"]))
            {
                Write(context, 401, new JObject { ["code"] = "invalid_credentials", ["message"] = "You have to be logged in to perform this action." });
            }
            else if (method == "POST" && path == Tickets)
            {
                string body = StandInListener.ReadBody(context);
                Create(context, body);
            }
            else if (method == "GET" && path == Tickets)
            {
                // Every stored ticket is returned in one array with no paging, whereas Freshdesk
                // pages this list.
                Write(context, 200, new JArray(Stored));
            }
            else if (method == "GET" && path.StartsWith(Tickets + "/") && long.TryParse(path.Substring(Tickets.Length + 1), out var id)
                && Stored.FirstOrDefault(t => (long)t["id"] == id) is JObject ticket)
            {
                Write(context, 200, ticket);
            }
            else
            {
                context.Response.StatusCode = 404;
            }
        }

        private static bool Authorized(string header)
        {
            if (header == null || !header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            try
            {
                var credentials = Encoding.ASCII.GetString(Convert.FromBase64String(header.Substring(6).Trim()));
                var separator = credentials.IndexOf(':');
                return (separator < 0 ? credentials : credentials.Substring(0, separator)) == _apiKey;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        private static void Create(HttpListenerContext context, string body)
        {
            JObject ticket;
            try
            {
                ticket = JObject.Parse(body);
            }
            catch (JsonReaderException)
            {
                Write(context, 400, new JObject { ["code"] = "invalid_json", ["message"] = "Request body has invalid json format" });
                return;
            }
            // Only email and requester_id count as a requester here, whereas Freshdesk also
            // accepts fields such as phone or unique_external_id.
            if (string.IsNullOrWhiteSpace((string)ticket["email"]) && ticket["requester_id"]?.Type != JTokenType.Integer)
            {
                Write(context, 400, new JObject
                {
                    ["description"] = "Validation failed",
                    ["errors"] = new JArray(new JObject
                    {
                        ["field"] = "requester_id",
                        ["message"] = "Please fill at least 1 of email, requester_id fields",
                        ["code"] = "missing_field"
                    })
                });
                return;
            }

            var now = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ");
            ticket["id"] = Stored.Count == 0 ? 1 : Stored.Max(t => (long)t["id"]) + 1;
            ticket["created_at"] = now;
            ticket["updated_at"] = now;
            Stored.Add(ticket);
            Write(context, 201, ticket);
        }

        private static void Write(HttpListenerContext context, int statusCode, JToken json)
        {
            var bytes = Encoding.UTF8.GetBytes(json.ToString(Formatting.None));
            context.Response.StatusCode = statusCode;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
