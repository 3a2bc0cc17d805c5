// Stand-in for the platform's REST API server (stubs/EvroTecApi): the settings file read at start.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.IO;

namespace EvroTec.Stubs.EvroTecApi
{
    /// <summary>
    /// What the stand-in knows before anything is stored: client tokens, token lifetime, the answers of
    /// api3/sync/settings, api3/file/maxFileSize and api3/parsy, the kinds of document routes, and items
    /// preloaded into routes the SDK only reads (e.g. api3/sync/tasks, api3/syncOrder).
    /// </summary>
    public class StandInSettings
    {
        /// <summary>ClientId -> the client's API token (the secret the SDK hashes when it logs in).</summary>
        public Dictionary<long, string> Clients { get; set; } = new Dictionary<long, string>();

        public int TokenLifetimeSeconds { get; set; } = 3600;

        public long MaxFileSize { get; set; }

        /// <summary>Answer of GET api3/sync/settings (the ERP configuration).</summary>
        public JObject SyncSettings { get; set; } = new JObject();

        /// <summary>Answer of GET api3/parsy: { "languageId": { "ParsyType": [ ParsyApi... ] } }; PUT api3/parsy updates it.</summary>
        public JObject Parsy { get; set; } = new JObject();

        /// <summary>Document kind (RodzajDokumentuApi name) -> route its documents are posted to, e.g. "Zamowienie": "api3/document/order".</summary>
        public Dictionary<string, string> DocumentKinds { get; set; } = new Dictionary<string, string>();

        /// <summary>Items stored in routes at start.</summary>
        public Dictionary<string, JArray> Routes { get; set; } = new Dictionary<string, JArray>();

        public static StandInSettings Load(string path)
        {
            return JsonConvert.DeserializeObject<StandInSettings>(File.ReadAllText(path), new JsonSerializerSettings
            {
                DateParseHandling = DateParseHandling.None,
                FloatParseHandling = FloatParseHandling.Decimal
            });
        }
    }
}
