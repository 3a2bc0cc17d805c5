/*
 * Order list filter that adds a nullable flag, bound under the JSON name onlyUncompleted.
 */
using Newtonsoft.Json;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Document.DocumentListParameters
{
    public class OrderListFilterModel : DocumentListBaseFilterModel
    {
        [JsonProperty("onlyUncompleted")]
        public bool? OnlyUncompleted { get; set; }
    }
}
