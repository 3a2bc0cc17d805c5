/*
 * Declares admin-side setting operations: a filtered and ordered settings table, reading one
 * setting by string id, a dictionary of group values with translated names, converting JSON to a
 * given Type for the editor, and saving a setting from JSON.
 */
using EvroTec.Hurt.Model.AdminBeta.Setting;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Contracts.DTOs.Setting;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers.Setting
{
    public interface IAdminBetaSettingProvider
    {
        AdminBetaObjectTable<AdminBetaSettingTableModel> GetFilteredAndOrderedSettingAdminTable(AdminBetaSettingTableFilter tableFilterModel, ClientLightDto requestingClient, int languageId);
        /// <summary>
        /// Besides the setting, default-setting details come back through an out parameter that
        /// callers must supply.
        /// </summary>
        SettingDto GetSetting(string id, out DefaultSettingProperty defaultSettingProperty);
        Dictionary<string, string> GetSettingGroupEnumValueWithTranslatedFriendlyNameApiDictionary(int languageId, List<string> keyFilter, string valueFilter);
        object FormatValueToShowInEditor(string json, Type requiredType);
        void UpdateSetting(string id, string json);
    }
}
