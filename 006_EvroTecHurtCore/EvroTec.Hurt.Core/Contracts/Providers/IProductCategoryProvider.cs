/*
 * Declares the contract for product categories and their links to products. It creates, updates
 * and deletes categories and clears the cache. It walks the tree for depth, ancestry, children and
 * paths, and reads categories visible to a client on a site in a language. It also maps products
 * to categories and back, counts products per category, and reads, upserts and deletes
 * product–category connectors.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Contracts.DTOs.Product;
using EvroTec.Hurt.Model.Contracts.DTOs.Product.Preview;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IProductCategoryProvider
    {
        void ClearCache();

        long CreateCategory(ProductCategoryDto categoryDto);

        void UpdateCategory(ProductCategoryDto categoryDto, int languageId);

        /// <summary>
        /// Deletes any number of category ids in one call through params.
        /// </summary>
        void DeleteCategories(params long[] categoryIds);

        /// <summary>
        /// Takes the category object and the ancestor's long id, in a given language.
        /// </summary>
        bool IsDescendantOf(ProductCategoryDto category, long ancestorId, int languageId);

        int GetCategoryDepth(long categoryId);

        bool CategoryHasChildren(long categoryId, ClientLightDto client, int languageId, int siteId);

        /// <summary>
        /// This overload builds the path from a caller-supplied category map, while the next one
        /// reads the categories visible to the client.
        /// </summary>
        string BuildTreePath(long categoryId, Dictionary<long, ProductCategoryDto> categories);

        string BuildTreePath(long categoryId, ClientLightDto client, int languageId, int siteId);

        string BuildIntegrationCategoryPaths(long productId, ClientLightDto client, int languageId, int siteId);

        Dictionary<long, ProductCategoryDto> GetAllCategoriesVisibleForClient(ClientLightDto client, int languageId, int siteId);

        ProductCategoryDto GetSingleCategoryVisibleForClient(long id, int languageId, ClientLightDto client, int siteId);

        ProductCategoryPreviewDto GetSingleForPreview(long categoryId, ClientLightDto client, int languageId, int siteId);

        /// <summary>
        /// Reads images from a directory path and applies the full and thumbnail preset strings to
        /// them.
        /// </summary>
        ProductCategoryImageDto[] GetCategoryImagesFromDirectory(long categoryId, string catalogPath, long controlId, string presetFull, string presetThumbnail);

        ProductCategoryDto[] GetCategoriesForProduct(long productId, int languageId);

        ProductCategoryDto[] GetCategoriesForIntegration(ClientLightDto client, int languageId, int siteId);

        ProductCategoryDto[] GetCategoriesForProductIntegration(long productId, ClientLightDto client, int languageId, int siteId);

        ProductCategoryDto GetBrandForProduct(long productId, ClientLightDto client, int languageId, int siteId);

        /// <summary>
        /// Checks against a set of product ids passed in by the caller.
        /// </summary>
        bool IsCategoryUsedInAnyProduct(long categoryId, HashSet<long> productIds);

        /// <summary>
        /// includeSubcategories decides whether child categories are included in the result.
        /// </summary>
        ProductCategoryDto[] GetCategoriesForGroup(long groupId, HashSet<long> availableProductIds, bool includeSubcategories, ClientLightDto client, int languageId, int siteId);

        ProductCategoryDto[] GetSubcategoriesForCategory(ProductCategoryDto parentCategory, HashSet<long> filteredCategoryIds, ClientLightDto client, int languageId, int siteId);

        /// <summary>
        /// Follows the try pattern: the bool reports success and the ids come back through out.
        /// </summary>
        bool GetProductIdsForCategory(long categoryId, out HashSet<long> productIds);

        /// <summary>
        /// Same pattern per product: the bool result comes with the category id set through out.
        /// </summary>
        bool GetCategoryIdsForProduct(long productId, out HashSet<long> productCategoryIds);
        Dictionary<long, HashSet<long>> GetProductCategoriesGroupedByProduct();

        /// <summary>
        /// Counts products per category, limited to the supplied visible categories and returned
        /// keyed by category id.
        /// </summary>
        Dictionary<long, int> GetProductCountForCategories(IEnumerable<IProduktKlienta> products, Dictionary<long, ProductCategoryDto> visibleCategories);

        ProductCategoryConnectorDto[] GetAllProductCategoryConnectors();

        /// <summary>
        /// Upsert inserts new connectors and updates existing ones.
        /// </summary>
        void UpsertConnectors(ProductCategoryConnectorDto[] connectors);

        void DeleteConnectors(ProductCategoryConnectorDto[] connectors);
    }
}
