/*
 * Contract for settings. It synchronizes setting properties, lists the public config properties,
 * builds an IConfigBLL from a given one, and converts values to and from JSON for a given type.
 */
using EvroTec.Hurt.Model.Interfaces;
using System;
using System.Reflection;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface ISettingLoaderProvider
    {
        void SynchronizeSettingProperties();
        PropertyInfo[] GetConfigBllPublicProperties();
        IConfigBLL BuildConfigBll(IConfigBLL configBll);
        object ConvertJsonToType(string json, Type type);
        string ConvertTypeToJson(object value, Type type);
    }
}
