/*
 * Outcome of a cart import: a success flag, notification and error texts, strings about the
 * product, address, file and format, and per-item statuses.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Cart
{
    public class CartImportResult
    {
        public bool Succeeded { get; set; }
        public string NotificationText { get; set; }
        public string ErrorMessage { get; set; }
        public string ProductIdentifier { get; set; }
        public string DeliveryAddress { get; set; }
        public string UploadedFileInfo { get; set; }
        public string Format { get; set; }
        public CartItemImportStatus[] ImportStatuses { get; set; }
    }
}
