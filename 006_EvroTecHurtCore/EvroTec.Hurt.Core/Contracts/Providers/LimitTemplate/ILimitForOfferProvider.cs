/*
 * Declares the limit-for-offer side of a limit template: a preview list for one template id,
 * syncing an array of limits for a template, and the used limits of the requesting client.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Contracts.DTOs.Subaccount;

namespace EvroTec.Hurt.Core.Contracts.Providers.LimitTemplate;

public interface ILimitForOfferProvider
{
    LimitForOfferDto[] GetLimitForOffersForPreview(ClientLightDto requestingClient, int limitTemplateId);

    void SyncLimitForOffers(int limitTemplateId, ClientLightDto requestingClient, LimitForOfferDto[] limitForOffers);

    UsedLimitForOfferDto[] GetUsedLimitForOffers(ClientLightDto requestingClient);
}
