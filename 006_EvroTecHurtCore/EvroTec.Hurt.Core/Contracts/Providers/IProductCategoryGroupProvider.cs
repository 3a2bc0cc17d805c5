/*
 * Declares the contract for product category groups. It covers create, update and delete by int
 * id, a check before deletion, cached reads per language, the producer group id, and reads limited
 * to what a client may see on a site.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Contracts.DTOs.Product;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IProductCategoryGroupProvider
    {
        int CreateGroup(ProductCategoryGroupDto groupDto);
        void UpdateGroup(int groupId, ProductCategoryGroupDto groupDto, int languageId);
        void DeleteGroup(int groupId);
        /// <summary>
        /// Returns true when no group refers to this one as complementary.
        /// </summary>
        bool IsNotReferencedAsComplementaryGroup(int groupId);

        ProductCategoryGroupDto[] GetAllGroupsFromCache(int languageId);

        int GetProducerGroupId();

        /// <summary>
        /// Visibility depends on language, requesting client and site together.
        /// </summary>
        ProductCategoryGroupDto[] GetAllGroupsVisibleForClient(int languageId, ClientLightDto requestingClient, int siteId);

        ProductCategoryGroupDto GetSingleGroupVisibleForClient(int groupId, int languageId, ClientLightDto requestingClient, int siteId);
    }
}
