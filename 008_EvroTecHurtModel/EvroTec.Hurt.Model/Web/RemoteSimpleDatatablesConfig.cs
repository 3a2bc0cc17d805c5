/*
 * Configuration for a remote data table, serialized by Newtonsoft under camelCase JsonProperty
 * names: column definitions, default sorting, a CSV export switch and URL, and URLs for records,
 * create, edit and delete.
 */
using Newtonsoft.Json;


namespace EvroTec.Hurt.Model.Web {
  public class RemoteSimpleDatatablesConfig {
    [JsonProperty("columns")]
    public RemoteSimpleDatatablesColumn[] Columns { get; set; }

    /// <summary>
    /// A string array, not a single string, so more than one value can be sent.
    /// </summary>
    [JsonProperty("defaultSortingColumn")]
    public string[] DefaultSortingColumn { get; set; }

    [JsonProperty("csvExportEnabled")]
    public bool CsvExportEnabled { get; set; }

    [JsonProperty("csvExportUrl")]
    public string CsvExportUrl { get; set; }

    [JsonProperty("recordsUrl")]
    public string RecordsUrl { get; set; }

    [JsonProperty("createUrl")]
    public string CreateUrl { get; set; }

    [JsonProperty("editUrl")]
    public string EditUrl { get; set; }

    [JsonProperty("deleteUrl")]
    public string DeleteUrl { get; set; }
  }

  /// <summary>
  /// One column entry whose four string values serialize as "data", "defaultContent", "fieldType"
  /// and "title".
  /// </summary>
  public class RemoteSimpleDatatablesColumn {
    [JsonProperty("data")]
    public string Data { get; set; }

    [JsonProperty("defaultContent")]
    public string DefaultContent { get; set; }

    [JsonProperty("fieldType")]
    public string FieldType { get; set; }

    [JsonProperty("title")]
    public string Title { get; set; }
  }
}
