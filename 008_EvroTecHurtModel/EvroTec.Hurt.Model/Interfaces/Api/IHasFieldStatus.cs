/*
 * Exposes a per-property map, keyed by property name, of each field's deserialization status.
 */
using EvroTec.Hurt.Model.Api;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Interfaces.Api
{
    public interface IHasFieldStatus
    {
        Dictionary<string, FieldDeserializationStatus> PropertyNameVsDeserializationStatus { get; set; }
    }
}
