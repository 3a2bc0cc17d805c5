/*
 * Contract for the API basket broker: it checks extra fields, delivery and payment choices, and
 * adds or removes items by product key. The check methods return void, so a failed check surfaces
 * only as an exception.
 */
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Model.Api;
using EvroTec.Hurt.Model.Api.Logic;
using EvroTec.Hurt.Model.Api.Part;
using EvroTec.Hurt.Model.Contracts.DTOs;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Brokers.Interfaces
{
    public interface IBasketBrokerApi
    {
        void CheckCustomerOrderNumberIsUnique(List<ApiAdditionalProperty> basketAdditionalProperties, KoszykBll basket, ClientDto client);

        void PutAdditionalProperties(List<ApiAdditionalProperty> basketAdditionalProperties, KoszykBll basket, ClientDto client);

        /// <summary>
        /// Returns the basket layer's non-exception messages for the whole batch; the client's
        /// language id is passed through as jezykId.
        /// </summary>
        List<BasketProductStatementApi> AddBasketItems(KoszykBll basket, ApiProductKeyType productKeyType, List<BasketItemAddition> basketItemAdditions, ClientDto client, int jezykId, CreateBasketConfigApi basketConfig);

        void CheckDeliveryAvailable(KoszykBll basket, long? deliveryId);

        void CheckPaymentAvailable(KoszykBll basket, long? paymentId);

        void RemoveBasketItems(KoszykBll basket, ApiProductKeyType productKeyType, List<string> basketItemsKeys, ClientDto client);

        void CheckRequiredAdditionalFields(List<ApiAdditionalProperty> additionalProperties, KoszykBll basket, ClientDto klient);
    }
}
