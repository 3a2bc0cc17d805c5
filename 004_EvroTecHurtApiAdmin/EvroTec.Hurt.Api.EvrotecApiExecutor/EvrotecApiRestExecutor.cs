/*
 * Sends JSON requests to the platform API over a single HttpClient and blocks until each reply
 * arrives. Every public call goes through Send, which first asks Authorization for the header
 * value; Authorization logs in with a POST to the token address whenever no token is cached or the
 * cached one has expired, and keeps it under a lock. Execute turns any non-2xx reply into an
 * HttpRequestException carrying the server's error text. List writes pass through SendBatches, and
 * list results are merged from the Items envelopes of all batch replies.
 */
using EvroTec.Hurt.Api.EvrotecApiExecutor.Enums;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;
using EvroTec.Hurt.Api.EvrotecApiHelper;
using EvroTec.Hurt.Api.SdkModel.Configuration;
using EvroTec.Hurt.Api.SdkModel.Error;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;

namespace EvroTec.Hurt.Api.EvrotecApiExecutor
{
    /// <summary>
    /// Wykonuje zapytania HTTP z JSON do api platformy (HostName z konfiguracji).
    /// Loguje sie przez POST api3/token (hash tokenu, nigdy sam token) i uzywa otrzymanego tokenu dostepu az wygasnie.
    /// </summary>
    public class EvrotecApiRestExecutor : IEvrotecApiExecutor
    {
        /// <summary>
        /// Delete compares against this exact string, so any other spelling of the token address
        /// will not clear the cached token.
        /// </summary>
        private const string TokenUrl = "api3/token";

        private readonly IEvrotecApiConfig _config;
        private readonly HttpClient _httpClient;
        /// <summary>
        /// Guards _token and _tokenExpiresUtc together, so concurrent callers trigger at most one
        /// login at a time.
        /// </summary>
        private readonly object _tokenLock = new object();
        private ApiToken _token;
        /// <summary>
        /// Counted from the moment just before the token request was sent, not from the reply.
        /// </summary>
        private DateTime _tokenExpiresUtc;

        public EvrotecApiRestExecutor(IEvrotecApiConfig config)
        {
            _config = config;
            // Trailing slashes are trimmed and exactly one is added, so relative paths like
            // "api3/address" resolve under the host's path; without the final slash the last path
            // segment of HostName would be replaced.
            _httpClient = new HttpClient { BaseAddress = new Uri(config.HostName.TrimEnd('/') + "/") };
        }

        /// <summary>
        /// Hash logowania: HMAC-SHA256 (kluczem jest token z konfiguracji) z "ClientId:Timestamp" (UTC, do sekundy), Base64
        /// </summary>
        public static string TokenHash(long clientId, DateTime timestamp, string token)
        {
            // A null token becomes an empty key instead of throwing.
            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(token ?? "")))
            {
                // Example: clientId 42 gives "42:" followed by the UTC time as
                // yyyy-MM-ddTHH:mm:ssZ; fractions of a second are dropped, and a DateTime of
                // Unspecified kind is treated as local time by ToUniversalTime.
                var message = clientId.ToString(CultureInfo.InvariantCulture) + ":" + timestamp.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture);
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(message)));
            }
        }

        public ApiListResponse<T> Get<T>(string url, params (string Name, object Value, ParamType Type)[] parameters)
        {
            // Only this overload applies parameters; every other method sends the url exactly as
            // given.
            return Send(HttpMethod.Get, BuildUrl(url, parameters), null).Deserialize<ApiListResponse<T>>();
        }

        public Dictionary<TKey, TValue> Get<TKey, TValue>(string url)
        {
            // Expects the body to be a plain JSON object, not the Items envelope.
            return Send(HttpMethod.Get, url, null).Deserialize<Dictionary<TKey, TValue>>();
        }

        public string GetSerializedData(string url)
        {
            // Returns the raw reply body without deserializing it.
            return Send(HttpMethod.Get, url, null);
        }

        public void Post(string url)
        {
            Send(HttpMethod.Post, url, null);
        }

        public void Post<T>(string url, T content)
        {
            Send(HttpMethod.Post, url, JsonContent(content));
        }

        public void Post<T>(string url, List<T> content, int maxBatchSize = 0)
        {
            // Batch replies are discarded; see SendBatches for how the list is split.
            SendBatches(HttpMethod.Post, url, content, maxBatchSize);
        }

        public List<TResult> Post<TContent, TResult>(string url, List<TContent> content, int maxBatchSize)
        {
            // Each batch reply must be an Items envelope; the items of all batches are
            // concatenated in batch order.
            return Items<TResult>(SendBatches(HttpMethod.Post, url, content, maxBatchSize));
        }

        public List<T> PostFile<T>(string url, string localFilePath, Dictionary<string, string> headers)
        {
            // The whole file is read into memory before sending.
            var fileContent = new ByteArrayContent(File.ReadAllBytes(localFilePath));
            fileContent.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
            // The extra headers go on the request, not on the content.
            return Send(HttpMethod.Post, url, fileContent, headers).Deserialize<ApiListResponse<T>>().Items;
        }

        public void Put<T>(string url, T content)
        {
            Send(HttpMethod.Put, url, JsonContent(content));
        }

        public void Put<T>(string url, List<T> content, int maxBatchSize = 0)
        {
            SendBatches(HttpMethod.Put, url, content, maxBatchSize);
        }

        public void Delete(string url)
        {
            Send(HttpMethod.Delete, url, null);
            // Runs only after Send returned, because a failed request throws first; dropping the
            // token forces the next call to log in again.
            if (url == TokenUrl)
            {
                lock (_tokenLock)
                {
                    _token = null;
                }
            }
        }

        public void Delete<T>(string url, List<T> content, int maxBatchSize = 0)
        {
            SendBatches(HttpMethod.Delete, url, content, maxBatchSize);
        }

        public List<TResult> Delete<TContent, TResult>(string url, List<TContent> content, int maxBatchSize)
        {
            return Items<TResult>(SendBatches(HttpMethod.Delete, url, content, maxBatchSize));
        }

        /// <summary>
        /// Jedno zapytanie na kazda paczke maxBatchSize elementow (0 = wszystko w jednym); zwraca odpowiedzi kolejnych paczek
        /// </summary>
        private List<string> SendBatches<T>(HttpMethod method, string url, List<T> content, int maxBatchSize)
        {
            var responses = new List<string>();
            // With no positive limit the whole list goes in one batch; an empty list sends no
            // request and returns no replies.
            var batchSize = maxBatchSize > 0 ? maxBatchSize : Math.Max(content.Count, 1);
            for (var i = 0; i < content.Count; i += batchSize)
            {
                // Example: 5 items with maxBatchSize 2 send items 0-1, 2-3 and 4 as three requests
                // in order; a failing batch throws and later batches are not sent.
                responses.Add(Send(method, url, JsonContent(content.GetRange(i, Math.Min(batchSize, content.Count - i)))));
            }
            return responses;
        }

        private static List<T> Items<T>(List<string> responses)
        {
            return responses.SelectMany(x => x.Deserialize<ApiListResponse<T>>().Items).ToList();
        }

        private static HttpContent JsonContent(object content)
        {
            return new StringContent(JsonHelper.Serialize(content), Encoding.UTF8, "application/json");
        }

        private static string BuildUrl(string url, (string Name, object Value, ParamType Type)[] parameters)
        {
            var query = new List<string>();
            // A null array counts as no parameters.
            foreach (var parameter in parameters ?? new (string, object, ParamType)[0])
            {
                if (parameter.Type == ParamType.UrlSegment)
                {
                    // Replaces every occurrence of {Name}; if the placeholder is missing the url
                    // is unchanged and the value is not sent at all.
                    url = url.Replace("{" + parameter.Name + "}", Uri.EscapeDataString(QueryValue(parameter.Value)));
                    continue;
                }

                // Query and QueryParam are handled alike: a non-string sequence becomes one pair
                // per element, while a string stays whole even though it is enumerable.
                var values = parameter.Value is IEnumerable list && !(parameter.Value is string) ? list.Cast<object>() : new[] { parameter.Value };
                // Null values and null elements are skipped. Example: ("ids", new[] {1, 2}, Query)
                // gives "ids=1&ids=2".
                query.AddRange(values.Where(x => x != null).Select(x => Uri.EscapeDataString(parameter.Name) + "=" + Uri.EscapeDataString(QueryValue(x))));
            }
            // Joins with & when the url already has a query string, otherwise with ?.
            return query.Count == 0 ? url : url + (url.Contains("?") ? "&" : "?") + string.Join("&", query);
        }

        private static string QueryValue(object value)
        {
            switch (value)
            {
                case null: return "";
                // bool.ToString would give "True", so the lowercase text is chosen explicitly.
                case bool flag: return flag ? "true" : "false";
                case Enum enumValue: return enumValue.ToString();
                // Invariant culture keeps 1.5 from becoming "1,5" on machines with a comma decimal
                // separator.
                case IFormattable formattable: return formattable.ToString(null, CultureInfo.InvariantCulture);
                default: return value.ToString();
            }
        }

        private string Send(HttpMethod method, string url, HttpContent content, Dictionary<string, string> headers = null)
        {
            var request = new HttpRequestMessage(method, url) { Content = content };
            // Authorization may run a login request first and holds the token lock meanwhile, so
            // other threads wait for it.
            request.Headers.TryAddWithoutValidation("Authorization", Authorization());
            foreach (var header in headers ?? new Dictionary<string, string>())
            {
                request.Headers.TryAddWithoutValidation(header.Key, header.Value);
            }
            return Execute(request);
        }

        private string Authorization()
        {
            lock (_tokenLock)
            {
                // Example: with ExpiresIn 3600 the token is reused for an hour after the login
                // timestamp, then replaced on the next call.
                if (_token == null || DateTime.UtcNow >= _tokenExpiresUtc)
                {
                    var timestamp = DateTime.UtcNow;
                    var login = new ApiTokenPost
                    {
                        ClientId = _config.ClientId,
                        Timestamp = timestamp,
                        Hash = TokenHash(_config.ClientId, timestamp, _config.Token)
                    };
                    // Goes straight to Execute rather than Send, so the login carries no
                    // Authorization header and cannot recurse into this method.
                    var request = new HttpRequestMessage(HttpMethod.Post, TokenUrl) { Content = JsonContent(login) };
                    // If the login fails, Execute throws before these assignments, so the expired
                    // state remains and the next call tries again.
                    _token = Execute(request).Deserialize<ApiToken>();
                    _tokenExpiresUtc = timestamp.AddSeconds(_token.ExpiresIn);
                }
                // The header value is the token type and the access token separated by one space.
                return _token.TokenType + " " + _token.AccessToken;
            }
        }

        private string Execute(HttpRequestMessage request)
        {
            // Disposing the request also disposes its content.
            using (request)
            using (var response = _httpClient.SendAsync(request).ConfigureAwait(false).GetAwaiter().GetResult())
            {
                // The body is read before the status check so the error message can include it.
                var body = response.Content == null ? "" : response.Content.ReadAsStringAsync().ConfigureAwait(false).GetAwaiter().GetResult();
                if (!response.IsSuccessStatusCode)
                {
                    throw new HttpRequestException($"{request.Method} {request.RequestUri}: {(int)response.StatusCode} {response.StatusCode}: {ErrorText(body)}");
                }
                return body;
            }
        }

        private static string ErrorText(string body)
        {
            try
            {
                // Prefers the Error field of an ApiError body; an empty body deserializes to null
                // and falls back to the body itself, and non-JSON bodies are caught below.
                return body.Deserialize<ApiError>()?.Error ?? body;
            }
            catch (Exception)
            {
                return body;
            }
        }
    }
}
