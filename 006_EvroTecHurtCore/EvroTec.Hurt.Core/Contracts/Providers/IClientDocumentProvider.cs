/*
 * Provider contract for client documents and offers. It checks whether a client has delayed
 * documents and returns product-id-to-offer-id maps, either nested under an outer long key or for
 * one requesting client. It also clears the delayed-document cache.
 */
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using System.Collections.Generic;
using EvroTec.Hurt.Model;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IClientDocumentProvider
    {
        bool CheckIfClientHasAnyDelayedDocuments(long clientId, int daysAfterDocumentIsDelayed, bool individualFetch);
        Dictionary<long, Dictionary<long, long>> GetClientOffersProductIdVsOfferId();
        Dictionary<long, long> GetClientOffersProductIdVsOfferId(ClientLightDto requestingClient);
        void UsunCacheForDelayedDocuments();
    }
}
