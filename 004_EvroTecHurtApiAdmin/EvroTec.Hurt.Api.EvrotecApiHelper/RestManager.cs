using System;
using Newtonsoft.Json;
using RestSharp;

namespace EvroTec.Hurt.Api.EvrotecApiHelper
{
    /// <summary>
    /// Obsługa odpowiedzi RestSharp z usług zewnętrznych.
    /// </summary>
    public static class RestManager
    {
        /// <summary> Przerywa działanie wyjątkiem, gdy żądanie się nie powiodło (błąd połączenia albo kod HTTP spoza 2xx). </summary>
        public static void BreakFlowIfNotValid(this RestResponse response, RestRequest request, RestClient client)
        {
            // IsSuccessful is false both for transport errors and for non-2xx codes, so one check
            // covers both.
            if (response.IsSuccessful)
            {
                return;
            }

            // BuildUri combines the client's base URL with the request, so the message shows the
            // full address.
            var adres = client.BuildUri(request);
            // Any transport error is kept as the inner exception. Message parts that are empty
            // leave no trailing blanks, because of Trim.
            throw new Exception($"Żądanie {request.Method} {adres} nie powiodło się: {(int)response.StatusCode} {response.StatusDescription}. " +
                                $"{response.ErrorMessage} {response.Content}".Trim(), response.ErrorException);
        }

        /// <summary> Treść odpowiedzi (JSON) jako obiekt T. </summary>
        public static T Deserialize<T>(this RestResponse response)
        {
            // A null body is read as an empty string, which yields default(T) instead of throwing.
            return JsonConvert.DeserializeObject<T>(response.Content ?? string.Empty, JsonHelper.Settings);
        }
    }
}
