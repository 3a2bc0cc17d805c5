/*
 * Declares the admin contract for product category groups. It builds a filtered table, loads one
 * group for editing in a language, and gives a filtered dictionary of all groups.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Model.AdminBeta.ProductCategoryGroup;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Contracts.DTOs.Product;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IAdminBetaProductCategoryGroupProvider
    {
        AdminBetaObjectTable<AdminBetaProductCategoryGroupTableModel> GetFilteredAndOrderedProductCategoryGroupAdminTable(
            AdminBetaProductCategoryGroupTableFilter tableFilterModel, ClientLightDto requestingClient, int languageId);

        ProductCategoryGroupDto GetSingleGroupForEdit(int groupId, int languageId);

        /// <summary>
        /// Takes the language first, then the key list and value filter.
        /// </summary>
        Dictionary<string, string> GetAllGroupsDictionary(int languageId, List<string> keyFilter, string valueFilter);
    }
}
