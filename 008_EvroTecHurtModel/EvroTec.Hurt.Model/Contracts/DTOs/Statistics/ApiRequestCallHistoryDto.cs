/*
 * Counts calls to one API method per HTTP method, client and hour. Its id is a hash of those
 * values, so the same combination in the same hour yields the same id. The parameterless
 * constructor leaves all fields at their defaults, and the other two start the count at one.
 */
using EvroTec.Hurt.Model.Helpers;
using System;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Statistics
{
    public class ApiRequestCallHistoryDto
    {
        public long Id { get; set; }

        public string ApiMethodAddress { get; set; }
        public string HttpMethod { get; set; }
        public string ClientEmail { get; set; }
        public long ClientId { get; set; }
        public int CallsCount { get; set; }
        public DateTime DateFromHour { get; set; }

        public ApiRequestCallHistoryDto() { }
        public ApiRequestCallHistoryDto(string apiMethodAddress, string httpMethod, string clientEmail, long clientId)
        {
            // The local time is cut to the whole hour, so 14:37:52 becomes 14:00:00 of the same
            // day and every call in that hour shares one key.
            var teraz = DateTime.Now;
            var obecnaGodzina = new DateTime(teraz.Year, teraz.Month, teraz.Day, teraz.Hour, 0, 0);
            // The hour is interpolated with the current culture's DateTime formatting, so the id
            // also depends on that culture.
            Id = TypeExtensions.WygenerujIDObiektuSHAWersjaLong($"{httpMethod}_{apiMethodAddress}_{clientId}_{ obecnaGodzina}");
            ApiMethodAddress = apiMethodAddress;
            HttpMethod = httpMethod;
            ClientEmail = clientEmail;
            ClientId = clientId;
            CallsCount = 1;
            DateFromHour = obecnaGodzina;
        }

        /// <summary>
        /// The caller's hour is used exactly as given and is not truncated, so a value with minutes
        /// produces a different id.
        /// </summary>
        public ApiRequestCallHistoryDto(string apiMethodAddress, string httpMethod, string clientEmail, long clientId, DateTime dateFromHour)
        {
            Id = TypeExtensions.WygenerujIDObiektuSHAWersjaLong($"{httpMethod}_{apiMethodAddress}_{clientId}_{ dateFromHour}");
            ApiMethodAddress = apiMethodAddress;
            HttpMethod = httpMethod;
            ClientEmail = clientEmail;
            ClientId = clientId;
            CallsCount = 1;
            DateFromHour = dateFromHour;
        }
    }
}
