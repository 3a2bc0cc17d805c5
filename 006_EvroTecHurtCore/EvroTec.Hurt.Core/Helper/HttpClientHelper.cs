/*
 * Base class for calls to an external service. A derived class passes the base address to the
 * constructor and then calls SendPost, which builds the body with ZbudujTresc, resolves the target
 * address and posts synchronously by blocking on the async calls. Service and connection failures
 * come back as the default value with the out flag set, not as exceptions.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Newtonsoft.Json;

namespace EvroTec.Hurt.Core.Helper
{
    /// <summary>
    /// Wysyłanie żądań HTTP do usługi zewnętrznej pod adresem bazowym.
    /// </summary>
    public abstract class HttpClientHelper
    {
        protected HttpClientHelper(string adresBazowy)
        {
            AdresBazowy = adresBazowy;
        }

        protected string AdresBazowy { get; }

        /// <summary>
        /// POST treści pod adres (względny - wobec adresu bazowego). Odpowiedź jako tekst albo obiekt z JSON;
        /// gdy usługa zwróci błąd albo połączenie się nie uda - wartość domyślna i wystapilyNieobslugiwaneBledy = true.
        /// </summary>
        protected T SendPost<T>(string adres, object dane, TypPrzesylanychDanych typDanych, out bool wystapilyNieobslugiwaneBledy,
            bool trustServerCertificate = false, AuthenticationHeaderValue headers = null)
        {
            wystapilyNieobslugiwaneBledy = false;
            var handler = new HttpClientHandler();
            if (trustServerCertificate)
            {
                // With trustServerCertificate set, the callback returns true for every
                // certificate, so certificate errors no longer fail the request.
                handler.ServerCertificateCustomValidationCallback = (wiadomosc, certyfikat, lancuch, bledy) => true;
            }

            using (var klient = new HttpClient(handler))
            {
                klient.DefaultRequestHeaders.Authorization = headers;
                // An absolute address is used unchanged, while a relative one is resolved against
                // the base. A base ending in '/api/' plus 'orders' gives '/api/orders', but a base
                // without the trailing slash has its last segment replaced.
                var uri = Uri.IsWellFormedUriString(adres, UriKind.Absolute) ? new Uri(adres) : new Uri(new Uri(AdresBazowy), adres);
                try
                {
                    using (var odpowiedz = klient.PostAsync(uri, ZbudujTresc(dane, typDanych)).GetAwaiter().GetResult())
                    {
                        // The body is read before the status check. On a non-success status it is
                        // discarded and default is returned.
                        var tresc = odpowiedz.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                        if (!odpowiedz.IsSuccessStatusCode)
                        {
                            wystapilyNieobslugiwaneBledy = true;
                            return default;
                        }

                        // For T of string the raw text is returned. Any other T is parsed as JSON,
                        // and a parse error is not caught here.
                        return typeof(T) == typeof(string) ? (T)(object)tresc : JsonConvert.DeserializeObject<T>(tresc);
                    }
                }
                catch (OperationCanceledException)
                {
                    wystapilyNieobslugiwaneBledy = true;
                    return default;
                }
                catch (HttpRequestException)
                {
                    wystapilyNieobslugiwaneBledy = true;
                    return default;
                }
            }
        }

        private static HttpContent ZbudujTresc(object dane, TypPrzesylanychDanych typDanych)
        {
            switch (typDanych)
            {
                case TypPrzesylanychDanych.StringContent:
                    return new StringContent(dane?.ToString() ?? string.Empty, Encoding.UTF8);
                default:
                    // Neither catch above handles ArgumentOutOfRangeException, so this reaches the
                    // caller of SendPost.
                    throw new ArgumentOutOfRangeException(nameof(typDanych), typDanych, null);
            }
        }
    }
}
