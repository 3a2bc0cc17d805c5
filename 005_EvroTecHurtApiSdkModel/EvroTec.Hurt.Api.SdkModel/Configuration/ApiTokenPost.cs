/*
 * Groups a Hash string with a client id and a Timestamp and holds no logic.
 */
using System;

namespace EvroTec.Hurt.Api.SdkModel.Configuration
{
    public class ApiTokenPost
    {
        public string Hash { get; set; }
        public long ClientId { get; set; } // id klienta
        public DateTime Timestamp { get; set; }

    }
}
