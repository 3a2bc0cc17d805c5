/*
 * Provider contract for admin attribute management. It builds a filtered, ordered attribute table
 * for a requesting client and language, and deletes an attribute by id. It also returns
 * language-specific dictionaries of product filter types and methods, narrowed by a key list and
 * value text.
 */
using EvroTec.Hurt.Model.AdminBeta.Attribute;
using EvroTec.Hurt.Model.Contracts.DTOs.Attribute;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers.Attribute
{
    public interface IAdminBetaAttributeProvider
    {
        Model.Web.AdminBeta.ObjectTable.AdminBetaObjectTable<AdminBetaAttributeTableModel> GetFilteredAndOrderedAttributeAdminTable(AdminBetaAttributeTableFilter tableFilterModel, Model.Contracts.DTOs.Client.ClientLightDto requestingClient, int languageId);
        void DeleteAttribute(int id);

        Dictionary<string, string> GetProductFilterTypesWithFriendlyNameApiDictionary(int languageId, List<string> keyFilter, string valueFilter);
        Dictionary<string, string> GetProductFilterMethodsWithFriendlyNameApiDictionary(int languageId, List<string> keyFilter, string valueFilter);
    }
}
