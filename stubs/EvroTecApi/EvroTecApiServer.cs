// Stand-in for the platform's REST API server (stubs/EvroTecApi): HttpListener on 127.0.0.1 with the SDK's token login.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace EvroTec.Stubs.EvroTecApi
{
    /// <summary>
    /// Answers api3/... on http://127.0.0.1:{port}/. POST api3/token logs a client in when the Hash is the HMAC-SHA256
    /// of "ClientId:Timestamp" keyed with the client's token from the settings (Timestamp within 5 minutes); every other
    /// request needs "Authorization: Bearer {AccessToken}" of a token that has not expired. DELETE api3/token logs out.
    /// </summary>
    public class EvroTecApiServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly ApiStore _store;
        private readonly Dictionary<string, DateTime> _tokens = new Dictionary<string, DateTime>();
        private readonly List<string> _requests = new List<string>();
        private readonly object _lock = new object();
        private int _logins;

        public EvroTecApiServer(StandInSettings settings)
        {
            Settings = settings;
            _store = new ApiStore(settings);
        }

        public StandInSettings Settings { get; }

        /// <summary>Successful logins so far.</summary>
        public int Logins
        {
            get { lock (_lock) return _logins; }
        }

        /// <summary>"METHOD route?query" of every request so far.</summary>
        public List<string> Requests
        {
            get { lock (_lock) return _requests.ToList(); }
        }

        public void Start(int port)
        {
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            _listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        public static string TokenHash(long clientId, DateTime timestamp, string token)
        {
            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(token ?? "")))
            {
                var message = clientId.ToString(CultureInfo.InvariantCulture) + ":" + timestamp.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture);
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(message)));
            }
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                Handle(context);
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var route = Uri.UnescapeDataString(request.Url.AbsolutePath).Trim('/');
            byte[] content;
            using (var buffer = new MemoryStream())
            {
                request.InputStream.CopyTo(buffer);
                content = buffer.ToArray();
            }

            var status = HttpStatusCode.OK;
            JToken answer;
            lock (_lock)
            {
                _requests.Add(request.HttpMethod + " " + route + request.Url.Query);
                try
                {
                    answer = Answer(request, route, content);
                }
                catch (UnauthorizedAccessException e)
                {
                    status = HttpStatusCode.Unauthorized;
                    answer = ApiStore.ApiError(route, "route", "AuthenticationFailed", e.Message);
                }
                catch (KeyNotFoundException e)
                {
                    status = HttpStatusCode.NotFound;
                    answer = ApiStore.ApiError(route, "route", "ObjectNotFound", e.Message);
                }
                catch (Exception e)
                {
                    status = HttpStatusCode.BadRequest;
                    answer = ApiStore.ApiError(route, "route", "ImpossibleOperation", e.Message);
                }
            }

            var response = Encoding.UTF8.GetBytes(answer?.ToString(Formatting.None) ?? "");
            context.Response.StatusCode = (int)status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = response.Length;
            context.Response.OutputStream.Write(response, 0, response.Length);
            context.Response.Close();
        }

        private JToken Answer(HttpListenerRequest request, string route, byte[] content)
        {
            if (route == "api3/token" && request.HttpMethod == "POST")
            {
                return LogIn(ApiStore.Parse(Encoding.UTF8.GetString(content)));
            }

            var token = Authorize(request);
            if (route == "api3/token" && request.HttpMethod == "DELETE")
            {
                _tokens.Remove(token);
                return null;
            }
            if (!route.StartsWith("api3/", StringComparison.Ordinal))
            {
                throw new KeyNotFoundException($"No route {route}");
            }

            switch (request.HttpMethod)
            {
                case "GET":
                    return _store.Get(route, request.QueryString);
                case "POST" when route == "api3/file/large":
                    return _store.Upload(content, request.Headers);
                case "POST":
                case "PUT":
                    return _store.Write(request.HttpMethod, route, ApiStore.Parse(Encoding.UTF8.GetString(content)));
                case "DELETE":
                    return _store.Delete(route, ApiStore.Parse(Encoding.UTF8.GetString(content)));
                default:
                    throw new KeyNotFoundException($"No route {request.HttpMethod} {route}");
            }
        }

        private JToken LogIn(JToken login)
        {
            var clientId = (long)login["ClientId"];
            var timestamp = DateTime.Parse((string)login["Timestamp"], CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
            if (!Settings.Clients.TryGetValue(clientId, out var clientToken)
                || (string)login["Hash"] != TokenHash(clientId, timestamp, clientToken)
                || Math.Abs((DateTime.UtcNow - timestamp).TotalMinutes) > 5)
            {
                throw new UnauthorizedAccessException($"Authentication failed for client {clientId}");
            }

            _logins++;
            var accessToken = Guid.NewGuid().ToString("N");
            _tokens[accessToken] = DateTime.UtcNow.AddSeconds(Settings.TokenLifetimeSeconds);
            return new JObject { ["AccessToken"] = accessToken, ["TokenType"] = "Bearer", ["ExpiresIn"] = Settings.TokenLifetimeSeconds };
        }

        private string Authorize(HttpListenerRequest request)
        {
            var authorization = (request.Headers["Authorization"] ?? "").Split(' ');
            if (authorization.Length != 2 || authorization[0] != "Bearer" || !_tokens.TryGetValue(authorization[1], out var expires))
            {
                throw new UnauthorizedAccessException("Missing or unknown access token");
            }
            if (DateTime.UtcNow >= expires)
            {
                _tokens.Remove(authorization[1]);
                throw new UnauthorizedAccessException("Access token expired");
            }
            return authorization[1];
        }
    }
}
