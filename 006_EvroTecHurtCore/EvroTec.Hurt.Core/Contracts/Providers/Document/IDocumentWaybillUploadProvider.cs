/*
 * Declares checks on whether a client may upload a custom waybill. The single check makes every
 * argument after the client optional, while the bulk check returns a map from order id to the
 * answer, given a per-order waybill lookup.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.Document;

using System.Collections.Generic;
using Hurt.Model.Contracts.DTOs.File;
using Hurt.Model.Contracts.DTOs.Order;
using Hurt.Model.Interfaces;

public interface IDocumentWaybillUploadProvider
{
    bool CanUploadCustomWaybill(IKlient client, long? orderId = null, OrderDto order = null, FileDto waybill = null);
    Dictionary<long, bool> GetOrderIdsVsCanUploadCustomWaybill(IKlient client, OrderDto[] orders, Dictionary<long, FileDto> orderIdsVsWaybills);
}
