/*
 * Describes one setting's defaults and metadata: id, group, description, required flag and default
 * value. It also records the ERP providers, custom project, payment providers or virtual product
 * provider type it is tied to, the reflected property it maps to, and a sensitive-data flag.
 */
using EvroTec.Hurt.Api.SdkModel.SdkEnum;
using EvroTec.Hurt.Model.Enums;
using System;
using System.Reflection;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Setting
{
    public class DefaultSettingProperty
    {
        public string Id { get; set; }
        public bool Required { get; set; }
        public SettingGroup SettingGroup { get; set; }
        public string Description { get; set; }
        public object DefaultValue { get; set; }
        public ERPProviderzy[] ErpProvider { get; set; }
        public CustomProject? CustomProject { get; set; }
        public ProviderPlatnosciOnline[] PaymentProvider { get; set; }
        public Type VirtualProductProvider { get; set; }
        public PropertyInfo PropertyInfo { get; set; }
        public bool HasSensitiveData { get; set; }
    }
}
