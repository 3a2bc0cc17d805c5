using EvroTec.Hurt.Model.Enums;
using System;

namespace EvroTec.Hurt.Core.Contracts.Filters
{
    /// <summary>
    /// Document history criteria; methods return the filter so criteria are combined by chaining.
    /// </summary>
    public interface IFilterHistoriaDokumentDb
    {
        IFilterHistoriaDokumentDb OnlyWithClientsIds(params long[] clientsId);

        IFilterHistoriaDokumentDb OnlyNotPaid();

        IFilterHistoriaDokumentDb OnlyType(RodzajDokumentu type);

        /// <summary>
        /// Amount and date filters take a ComparerEnum that picks the comparison operator.
        /// </summary>
        IFilterHistoriaDokumentDb OnlyWithAmountBrutto(decimal amount, ComparerEnum compare);
        /// <summary>
        /// Payment method names are a plain array, not params.
        /// </summary>
        IFilterHistoriaDokumentDb OnlyWithPaymentMethodname(string[] methodsName);
        IFilterHistoriaDokumentDb OnlyWithPaymentDate(DateTime date, ComparerEnum compare);
        IFilterHistoriaDokumentDb OnlyWithNotPaidAmount(decimal amount, ComparerEnum compare);

        /// <summary>
        /// Filters items by document identifiers.
        /// </summary>
        /// <param name="ids">Set of document identifiers</param>
        IFilterHistoriaDokumentDb OnlyWhereIdIsIn(params long[] ids);

        /// <summary>
        /// Filters items by document identifiers.
        /// </summary>
        /// <param name="ids">Set of document identifiers</param>
        IFilterHistoriaDokumentDb OnlyWhereIdIsNotIn(params long[] ids);

        /// <summary>
        /// Filters items by document status identifiers.
        /// </summary>
        /// <param name="excludingStatusesIds">Set of document status identifiers</param>
        IFilterHistoriaDokumentDb OnlyWhereStatusIdNotIn(params long[] excludingStatusesIds);

        /// <summary>
        /// Filters items by document status identifiers.
        /// </summary>
        /// <param name="includingStatusesIds">Set of document status identifiers</param>
        IFilterHistoriaDokumentDb OnlyWhereStatusIdIn(params long[] includingStatusesIds);


        IFilterHistoriaDokumentDb OnlyWithAddDate(DateTime date, ComparerEnum compare);
        IFilterHistoriaDokumentDb OnlyWithPDF();
        /// <summary>
        /// Filters items by document types.
        /// </summary>
        IFilterHistoriaDokumentDb TypeIn(RodzajDokumentu[] types);
        IFilterHistoriaDokumentDb OnlyWithCreationDate(DateTime date, ComparerEnum compare);
        /// <summary>
        /// Two separate day counts; both are int, so swapping them still compiles.
        /// </summary>
        IFilterHistoriaDokumentDb OnlyWWithOverdueAndPastDue(int daysOverdueIn, int daysPastDue);
        IFilterHistoriaDokumentDb OnlyWithEvent(ZdarzenieGlowne eventName, ExistEnum compare);
    }
}
