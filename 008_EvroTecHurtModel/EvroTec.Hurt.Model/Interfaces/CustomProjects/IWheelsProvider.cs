/*
 * Contract for vehicle and wheel lookups. Manufacturers, models and vehicles are listed as
 * string-to-string maps, each level taking an id from the level above: GetModels takes a
 * manufacturer id and GetVehicles a model id. PobierzPodstawoweInformacjeOCarConfiguratorze
 * returns a kType through its out parameter, and GetDataBaseOnKType takes a kType.
 */
#nullable enable
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.CustomProjects.Models;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Interfaces.CustomProjects
{
    public interface IWheelsProvider
    {
        public Dictionary<string, string> GetManufacurers(LanguageDto language);
        public Dictionary<string, string> GetVehicles(string modelId, LanguageDto language);
        public Dictionary<string, string> GetModels(string manufacturerId, LanguageDto language);
        /// <summary>
        /// Besides the long-keyed variant lists, emptyClientProfile reports whether the client's
        /// profile was empty.
        /// </summary>
        public Dictionary<long, List<WheelConfiguration>> GetProductVariants(List<object> products, LanguageDto language, ClientDto client, out bool emptyClientProfile);
        public (List<(string Name, string Caption, int Order)> StandardProperties, string? Notes)? GetCurrentCarConfgurationInfo(ClientDto client, LanguageDto language);
        public object GetDataBaseOnKType(string kType, LanguageDto language);
        public (string manufacturerName, string modelName, string vehicleName)? PobierzPodstawoweInformacjeOCarConfiguratorze(ClientLightDto klientKonfiguracji, LanguageDto jezyk, out string kType);
        public Dictionary<string, HashSet<string>> GetCbChangingOptions(string settingValue);
        public Dictionary<long, int> GetFilteringFeatures(string setting);
        public long? GetMountingFeatureId(string nutOrBolt, long? nutFeatureId = null, long? boltFeatureId = null, bool forbidenFeatureId = false);
    }
}
