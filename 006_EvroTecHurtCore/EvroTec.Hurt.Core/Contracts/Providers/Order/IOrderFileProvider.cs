namespace EvroTec.Hurt.Core.Contracts.Providers.Order
{
    using System.Collections.Generic;
    using EvroTec.Hurt.Model.Contracts.DTOs.File;
    using EvroTec.Hurt.Model.Contracts.DTOs.Order;
    using EvroTec.Hurt.Model.Interfaces;

    /// <summary>
    /// The attachment and waybill lookups take either an OrderDto or an order id. Both are
    /// optional, so a caller can pass neither and leave nothing to look up.
    /// </summary>
    public interface IOrderFileProvider
    {
        int UploadOrderWaybillFile(UploadWaybillFileRequestModel requestModel, IKlient client);
        void CreateOrderFilesFromCart(OrderFileDto[] orderFiles, long orderId, IKlient client);

        /// <param name="cartId">
        /// ID of a cart, from which to remove not used files
        /// </param>
        /// <param name="excludedFileIds">
        /// Exclude files - they won't be deleted
        /// </param>
        void RemoveUnusedFiles(long cartId, int[] excludedFileIds);

        /// <param name="orderId">
        /// <see cref="order"/> has priority, if <see cref="order"/> is NOT null
        /// </param>
        FileDto[] GetOrderAttachments(IKlient client, OrderDto order = null, long? orderId = null);

        /// <param name="orderId">
        /// <see cref="order"/> has priority, if <see cref="order"/> is NOT null
        /// </param>
        FileDto GetOrderWaybill(IKlient client, OrderDto order = null, long? orderId = null);

        /// <summary>
        /// Batch form of GetOrderWaybill for many order ids at once.
        /// </summary>
        Dictionary<long, FileDto> GetOrdersWaybills(IKlient client, long[] orderIds);
    }
}
