/*
 * Declares setting storage keyed by string id: create or update with both the new and the previous
 * value, bulk create and delete by id arrays, and all settings returned as a dictionary.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Setting;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    public interface ISettingRepo
    {
        void CreateSetting(string id, string value, string previousValue);
        void CreateSettings(string[] propertiesToAdd);
        void UpdateSetting(string id, string value, string previousValue);
        Dictionary<string, SettingDto> GetAllSettings();
        void DeleteSettings(string[] propertiesToDelete);
    }
}
