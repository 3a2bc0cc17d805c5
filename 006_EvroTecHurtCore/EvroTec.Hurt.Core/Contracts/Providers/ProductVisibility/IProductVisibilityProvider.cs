/*
 * Declares product-visibility operations in two parallel sets, one for ordinary records and one
 * suffixed FromSync. It also checks a client's visibility and returns the product ids visible to a
 * client together with its organisation client.
 */
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.Product;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers.ProductVisibility
{
    public interface IProductVisibilityProvider
    {
        void CreateProductVisibilities(params ProductVisibilityDto[] productVisibilityDtos);
        ProductVisibilityDto GetProductVisibility(long id);
        void UpdateProductVisibilities(params ProductVisibilityDto[] productVisibilityDtos);
        void DeleteProductVisibilities(params long[] ids);
        void CreateProductVisibilitiesFromSync(params ProductVisibilityDto[] productVisibilityDtos);
        ProductVisibilityDto[] GetProductVisibilitiesFromSync();
        void DeleteProductVisibilitiesFromSync(params long[] ids);
        bool CheckIfClientHasAnyProductVisibility(ClientDto clientDto);
        long[] GetVisibleProductIdsForCurrentClient(ClientDto requestingClient, ClientDto organisationClientDto);
        /// <summary>
        /// The parameter is optional with a null default, so this can be called with no arguments.
        /// </summary>
        void ClearProductVisibilityCache(IList<object> dummyObject = null);
    }
}
