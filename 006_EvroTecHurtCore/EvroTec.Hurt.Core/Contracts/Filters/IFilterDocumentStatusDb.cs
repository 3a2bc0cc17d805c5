/*
 * Narrows document status queries by id, name, symbol, a set of boolean flags and an id range;
 * each method returns the filter so calls chain.
 */
namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterDocumentStatusDb
    {
        IFilterDocumentStatusDb FilterByIds(params long[] filter);

        IFilterDocumentStatusDb FilterByName(string filter);

        IFilterDocumentStatusDb FilterBySymbol(string filter);

        /// <summary>
        /// Each flag method takes a bool, so callers ask for statuses with the flag set or cleared.
        /// </summary>
        IFilterDocumentStatusDb FilterByShowDocumentWithStatus(bool filter);

        IFilterDocumentStatusDb FilterByShowStatusToTheClient(bool filter);

        IFilterDocumentStatusDb FilterByImportOrderWithStatus(bool filter);

        IFilterDocumentStatusDb FilterBySendEmailWithChangeOfStatus(bool filter);

        IFilterDocumentStatusDb FilterByOfferStatus(bool filter);

        IFilterDocumentStatusDb FilterByFaktoringStatus(bool filter);

        IFilterDocumentStatusDb FilterByOnlinePaymentStatus(bool filter);

        /// <summary>
        /// The lower bound is passed first, then the upper.
        /// </summary>
        IFilterDocumentStatusDb FilterByIdBetween(long minId, long maxId);
    }
}
