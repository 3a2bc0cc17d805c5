/*
 * Declares the admin-side product-visibility contract: two error-message strings, a filtered and
 * ordered table for a requesting client and language, and create, update and delete calls that
 * each take a language id.
 */
using EvroTec.Hurt.Model.AdminBeta.ProductVisibility;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Contracts.DTOs.Product;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers.ProductVisibility
{
    public interface IAdminBetaProductVisibilityProvider
    {
        /// <summary>
        /// Both properties are get-only in the contract, so callers can only read these messages.
        /// </summary>
        string ErpUpdateExceptionMessage { get; }
        string ErpDeleteExceptionMessage { get; }
        void CreateProductVisibility(int languageId, ProductVisibilityDto productVisibilityDto);
        AdminBetaObjectTable<AdminBetaProductVisibilityTableModel> GetFilteredAndOrderedProductVisibilityAdminTable(AdminBetaProductVisibilityTableFilter tableFilterModel, ClientLightDto requestingClient, int languageId);
        void UpdateProductVisibility(int languageId, ProductVisibilityDto productVisibilityDto);
        void DeleteProductVisibility(int languageId, long id);
    }
}
