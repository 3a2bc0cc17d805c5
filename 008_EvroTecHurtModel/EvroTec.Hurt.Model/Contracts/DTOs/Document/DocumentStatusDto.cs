/*
 * Document status definition with display, notification and type flags, implementing
 * ISynchronizableObject. Its id is derived from Symbol, with a sign argument that separates
 * statuses an admin added manually.
 */
using EvroTec.Hurt.Model.Helpers;
using EvroTec.Hurt.Model.Interfaces.Sync;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Document
{
    public class DocumentStatusDto : ISynchronizableObject
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public bool ShowDocumentsWithStatus { get; set; }
        public bool ImportOrderWithStatus { get; set; }
        public string Symbol { get; set; }
        public string BackgroundColorOnDocumentsList { get; set; }
        public string FontColor { get; set; }
        public bool ShowStatusToTheClient { get; set; }
        public bool SendEmailWithChangeOfStatus { get; set; }
        public bool OfferStatus { get; set; }
        public bool FaktoringStatus { get; set; }
        public bool OnlinePaymentStatus { get; set; }
        public string StatusTag { get; set; }
        public long GenerateId(bool isAdminManuallyAdded) => GenerateId(Symbol, isAdminManuallyAdded);

        /// <summary>
        /// Passes -1 to the hashing helper for admin-added statuses and 1 otherwise;
        /// IsManuallyAdded then treats any negative Id as manually added.
        /// </summary>
        public long GenerateId(string symbol, bool isAdminManuallyAdded)
        {
            return symbol.WygenerujIDObiektuSHAWersjaLong(isAdminManuallyAdded ? -1 : 1);
        }

        /// <summary>
        /// Reads only the sign of Id, so an Id of 0 counts as not manually added.
        /// </summary>
        public bool IsManuallyAdded()
        {
            return Id < 0;
        }
    }
}
