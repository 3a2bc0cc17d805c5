/*
 * Declares reads of B2B order items for one order id and the requesting client, plus a dictionary
 * of order product properties narrowed by key list and value filter.
 */
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.Order;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers.Order
{
    public interface IOrderB2BItemProvider
    {
        Dictionary<string, string> GetOrderB2BProductPropertiesDictionary(List<string> keyFilter, string valueFilter);

        List<OrderB2BItemDto> GetOrderB2BItems(ClientDto requestingClient, long orderId);
    }
}
