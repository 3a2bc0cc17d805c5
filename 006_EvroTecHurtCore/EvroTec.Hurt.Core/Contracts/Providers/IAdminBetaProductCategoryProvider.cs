/*
 * Declares the admin contract for product categories. It creates, reads and deletes categories by
 * long id, builds a filtered table, and gives a filtered dictionary of all categories.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Contracts.DTOs.Product;
using EvroTec.Hurt.Model.AdminBeta.ProductCategory;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IAdminBetaProductCategoryProvider
    {
        /// <summary>
        /// Category ids are long, unlike group ids, which are int.
        /// </summary>
        long CreateCategory(ProductCategoryDto categoryDto);

        ProductCategoryDto GetCategory(long id, int languageId);

        void DeleteCategory(long id);

        AdminBetaObjectTable<AdminBetaProductCategoryTableModel> GetFilteredAndOrderedProductCategoryAdminTable(
            AdminBetaProductCategoryTableFilter filter, ClientLightDto client, int languageId);

        /// <summary>
        /// The dictionary is narrowed by the key list and the value filter in the given language.
        /// </summary>
        Dictionary<string, string> GetAllCategoriesDictionary(int languageId, List<string> keyFilter, string valueFilter);
    }
}
