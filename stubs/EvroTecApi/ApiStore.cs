// Stand-in for the platform's REST API server (stubs/EvroTecApi): the items of every api3/... route, kept in memory.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;

namespace EvroTec.Stubs.EvroTecApi
{
    /// <summary>
    /// POST and PUT store items (an item with a key replaces, for PUT: updates, the stored one with the same key;
    /// a new item with Id 0 gets the next Id), GET answers { "Items": [...] }, DELETE removes the ids or items sent.
    /// The few routes the SDK reads differently are computed from what is stored or from the settings.
    /// </summary>
    public class ApiStore
    {
        private static readonly string[] KeyNames = { "Id", "Type", "ParsyType" };

        private readonly StandInSettings _settings;
        private readonly Dictionary<string, List<JToken>> _routes = new Dictionary<string, List<JToken>>(StringComparer.OrdinalIgnoreCase);

        public ApiStore(StandInSettings settings)
        {
            _settings = settings;
            foreach (var route in settings.Routes)
            {
                Items(route.Key).AddRange(route.Value.Select(Stamp));
            }
        }

        public static JToken Parse(string json)
        {
            if (string.IsNullOrWhiteSpace(json))
            {
                return null;
            }
            var reader = new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None, FloatParseHandling = FloatParseHandling.Decimal };
            return JToken.ReadFrom(reader);
        }

        public static JObject ApiError(string contextId, string contextIdName, string errorCode, string error)
        {
            return new JObject { ["ContextId"] = contextId, ["ContextIdName"] = contextIdName, ["ErrorCode"] = errorCode, ["Error"] = error };
        }

        public JToken Get(string route, NameValueCollection query)
        {
            switch (route)
            {
                case "api3/sync/settings": return _settings.SyncSettings;
                case "api3/file/maxFileSize": return new JValue(_settings.MaxFileSize);
                case "api3/parsy": return _settings.Parsy;
                case "api3/clientRegistration/sync/check": return new JValue(Items("api3/clientRegistration/sync").Count > 0);
                case "api3/client/sync/id": return Envelope(Items("api3/client/sync").Select(x => x["Id"]));
                case "api3/productLOT/productIds": return Envelope(Items("api3/productLOT").Select(x => x["ProduktId"]).Distinct(JToken.EqualityComparer));
                case "api3/document/id": return Envelope(DocumentIds(query));
                case "api3/document/hashes": return Envelope(Documents().Select(x => DocumentHash(x.Document, x.Kind)));
                case "api3/client/sync" when query["onlyEmployees"] == "true":
                    return Envelope(Items(route).Where(x => (string)x["Role"] == "Pracownik"));
            }

            const string directory = "api3/file/directory/";
            if (route.StartsWith(directory, StringComparison.OrdinalIgnoreCase))
            {
                var catalog = route.Substring(directory.Length);
                var files = new JObject();
                foreach (var file in Items("api3/file").Where(x => string.Equals(((string)x["Path"])?.Trim('/'), catalog.Trim('/'), StringComparison.OrdinalIgnoreCase)))
                {
                    files[(string)file["FileName"]] = file["Id"];
                }
                return files;
            }

            var parent = route.Substring(0, Math.Max(route.LastIndexOf('/'), 0));
            var segment = route.Substring(route.LastIndexOf('/') + 1);
            switch (parent)
            {
                case "api3/waybill/fromDate":
                    var from = DateTime.Now.AddMonths(-int.Parse(segment, CultureInfo.InvariantCulture));
                    return Envelope(Items("api3/waybill").Where(x => Added(x) >= from));
                case "api3/feature/byAttribute": return Envelope(Filter("api3/feature", "AtrybutId", segment));
                case "api3/productFeature/byAttribute":
                    var features = new HashSet<string>(Filter("api3/feature", "AtrybutId", segment).Select(x => (string)x["Id"]));
                    return Envelope(Items("api3/productFeature").Where(x => features.Contains((string)x["CechaId"])));
                case "api3/flatPrice": return Envelope(Filter("api3/flatPrice", "KlientId", segment));
                case "api3/productStock": return Envelope(Filter("api3/productStock", "MagazynId", segment));
                case "api3/parsyOptions": return Envelope(Filter("api3/parsyOptions", "ParsyType", segment));
            }

            // api3/country/sync, api3/region/sync: read what was written to api3/country, api3/region
            if (!_routes.ContainsKey(route) && route.EndsWith("/sync", StringComparison.OrdinalIgnoreCase))
            {
                route = parent;
            }
            return Envelope(Items(route));
        }

        public JToken Write(string method, string route, JToken body)
        {
            if (route == "api3/parsy")
            {
                UpdateParsy((JObject)body);
                return body;
            }

            var list = Items(route);
            var stored = new List<JToken>();
            foreach (var sent in body is JArray array ? array.ToList() : body == null ? new List<JToken>() : new List<JToken> { body })
            {
                var item = sent.DeepClone();
                var key = KeyName(item);
                if (key == "Id" && method == "POST" && item["Id"].Type == JTokenType.Integer && (long)item["Id"] == 0)
                {
                    item["Id"] = list.Select(x => x["Id"]).Where(x => x?.Type == JTokenType.Integer).Select(x => (long)x).DefaultIfEmpty(0).Max() + 1;
                }

                var existing = key == null
                    ? list.FirstOrDefault(x => JToken.DeepEquals(x, item))
                    : list.FirstOrDefault(x => x is JObject && JToken.DeepEquals(x[key], item[key]));
                if (existing == null)
                {
                    list.Add(Stamp(item));
                    stored.Add(item);
                }
                else if (key == null)
                {
                    stored.Add(existing);
                }
                else if (method == "PUT")
                {
                    ((JObject)existing).Merge(item, new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Replace, MergeNullValueHandling = MergeNullValueHandling.Merge });
                    stored.Add(existing);
                }
                else
                {
                    list[list.IndexOf(existing)] = Stamp(item);
                    stored.Add(item);
                }
            }
            return Envelope(stored);
        }

        /// <summary>
        /// POST api3/file/large: the file's bytes with its name, path, extension and type in the headers; stored as a file of api3/file
        /// </summary>
        public JToken Upload(byte[] content, NameValueCollection headers)
        {
            var file = new JObject
            {
                ["Id"] = 0,
                ["FileName"] = headers["fileName"],
                ["Path"] = headers["path"],
                ["OriginalExtension"] = headers["extension"],
                ["Size"] = content.Length,
                ["UploadDate"] = DateTime.Now.ToString("s", CultureInfo.InvariantCulture),
                ["FileType"] = int.TryParse(headers["fileType"], out var fileType) ? new JValue(fileType) : JValue.CreateNull(),
                ["FileDataBase64"] = Convert.ToBase64String(content)
            };
            return Write("POST", "api3/file", file);
        }

        /// <summary>
        /// Removes the stored items matching each id or item sent; answers { "Items": [ApiError for each that matched nothing] }
        /// </summary>
        public JToken Delete(string route, JToken body)
        {
            var targets = route == "api3/document" ? _settings.DocumentKinds.Values.ToList()
                : route == "api3/file/paths" ? new List<string> { "api3/file" }
                : new List<string> { route };
            var errors = new List<JToken>();
            foreach (var sent in body as JArray ?? new JArray())
            {
                var removed = targets.Sum(target => Items(target).RemoveAll(x => Matches(route, x, sent)));
                if (removed == 0)
                {
                    errors.Add(ApiError(sent.ToString(Formatting.None), sent is JValue ? "Id" : "Item", "ObjectNotFound", $"{route}: nothing stored matches {sent.ToString(Formatting.None)}"));
                }
            }
            return Envelope(errors);
        }

        private static bool Matches(string route, JToken stored, JToken sent)
        {
            if (route == "api3/file/paths")
            {
                return string.Equals(((string)stored["Path"] + "/" + (string)stored["FileName"]).Replace('\\', '/').Trim('/'), ((string)sent).Replace('\\', '/').Trim('/'), StringComparison.OrdinalIgnoreCase);
            }
            if (route == "api3/productStock")
            {
                // { "Key": warehouse id, "Value": [product ids] }
                return JToken.DeepEquals(stored["MagazynId"], sent["Key"]) && sent["Value"].Any(x => JToken.DeepEquals(x, stored["ProduktId"]));
            }
            if (sent is JValue)
            {
                return stored is JObject ? JToken.DeepEquals(stored["Id"], sent) : JToken.DeepEquals(stored, sent);
            }
            var key = KeyName(sent);
            return key != null
                ? JToken.DeepEquals(stored[key], sent[key])
                : sent is JObject item && stored is JObject && item.Properties().All(p => JToken.DeepEquals(stored[p.Name], p.Value));
        }

        private void UpdateParsy(JObject parsy)
        {
            if (!_settings.Parsy.HasValues)
            {
                _settings.Parsy["0"] = new JObject();
            }
            var type = (string)parsy["ParsyType"];
            var groups = _settings.Parsy.Properties().Select(x => (JObject)x.Value).ToList();
            var existing = groups.SelectMany(x => (x[type] as JArray) ?? new JArray()).Where(x => (string)x["Field"] == (string)parsy["Field"]).ToList();
            foreach (var item in existing)
            {
                item.Replace(parsy.DeepClone());
            }
            if (existing.Count == 0)
            {
                foreach (var group in groups)
                {
                    if (!(group[type] is JArray list))
                    {
                        group[type] = list = new JArray();
                    }
                    list.Add(parsy.DeepClone());
                }
            }
        }

        private IEnumerable<(JObject Document, string Kind)> Documents()
        {
            var types = Items("api3/document/type");
            foreach (var kind in _settings.DocumentKinds)
            {
                foreach (var document in Items(kind.Value).OfType<JObject>())
                {
                    var changedType = types.LastOrDefault(x => JToken.DeepEquals(x["DocumentId"], document["Id"]));
                    yield return (document, changedType != null ? (string)changedType["DocumentType"] : kind.Key);
                }
            }
        }

        private IEnumerable<JToken> DocumentIds(NameValueCollection query)
        {
            var excluded = new HashSet<string>(query.GetValues("excludedDocumentsStatusesIds") ?? new string[0]);
            var addedLaterThan = Date(query["addedLaterThan"]) ?? DateTime.MinValue;
            var createdLaterThan = Date(query["createdLaterThan"]) ?? DateTime.MinValue;
            return Documents()
                .Where(x => query["documentKind"] == null || x.Kind == query["documentKind"])
                .Where(x => !excluded.Contains((string)x.Document["StatusId"] ?? ""))
                .Where(x => Added(x.Document) > addedLaterThan && (Date((string)x.Document["DataUtworzenia"]) ?? DateTime.MinValue) > createdLaterThan)
                .Select(x => x.Document["Id"]);
        }

        private static JObject DocumentHash(JObject document, string kind)
        {
            return new JObject
            {
                ["Id"] = document["Id"],
                ["Hash"] = document["DocumentHash"] ?? 0,
                ["WartoscNalezna"] = document["WartoscNalezna"] ?? 0m,
                ["Zaplacono"] = document["Zaplacono"] ?? false,
                ["StatusId"] = document["StatusId"],
                ["DataUtworzenia"] = document["DataUtworzenia"],
                ["Rodzaj"] = kind,
                ["HashPozycjiDokumentu"] = document["DocumentProductsHash"] ?? 0
            };
        }

        private IEnumerable<JToken> Filter(string route, string property, string value)
        {
            return Items(route).Where(x => string.Equals((string)x[property], value, StringComparison.OrdinalIgnoreCase));
        }

        private List<JToken> Items(string route)
        {
            if (!_routes.TryGetValue(route, out var items))
            {
                _routes[route] = items = new List<JToken>();
            }
            return items;
        }

        private static string KeyName(JToken item)
        {
            return item is JObject o ? KeyNames.FirstOrDefault(x => o[x] != null) : null;
        }

        private static JObject Envelope(IEnumerable<JToken> items)
        {
            return new JObject { ["Items"] = new JArray(items) };
        }

        private static JToken Stamp(JToken item)
        {
            item.AddAnnotation(Tuple.Create(DateTime.Now));
            return item;
        }

        private static DateTime Added(JToken item)
        {
            return item.Annotation<Tuple<DateTime>>()?.Item1 ?? DateTime.MinValue;
        }

        private static DateTime? Date(string value)
        {
            return string.IsNullOrEmpty(value) ? (DateTime?)null : DateTime.Parse(value, CultureInfo.InvariantCulture);
        }
    }
}
