using System.Collections.Generic;

namespace EvroTec.Hurt.Api.EvrotecApiExecutor.Interface
{
    /// <summary>
    /// Koperta odpowiedzi api z lista elementow: { "Items": [...] }
    /// </summary>
    public class ApiListResponse<T>
    {
        /// <summary>
        /// A body without Items leaves this empty list rather than null.
        /// </summary>
        public List<T> Items { get; set; } = new List<T>();
    }
}
