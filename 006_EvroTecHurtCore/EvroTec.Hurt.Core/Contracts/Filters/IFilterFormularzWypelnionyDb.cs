/*
 * Narrows filled form queries by index, template, employee, author, status, product, archive
 * state, creation date, document and response date. Every method returns the filter, so criteria
 * chain.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using System;

namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterFormularzWypelnionyDb
    {
        /// <summary>
        /// Index, assigned employee, status and document id parameters are nullable, so null can be
        /// passed.
        /// </summary>
        IFilterFormularzWypelnionyDb WithFilledFormIndex(int? filledFormIndex);

        IFilterFormularzWypelnionyDb WithFormTemplateIds(params long[] formTemplateIds);

        IFilterFormularzWypelnionyDb WithAssignedEmployeeId(long? assignedEmployeeId);

        IFilterFormularzWypelnionyDb WithAuthorIds(long[] authorIds);

        IFilterFormularzWypelnionyDb OnlyWithAssignedEmployees();

        IFilterFormularzWypelnionyDb WithStatusesIds(long[] statusesIds);

        IFilterFormularzWypelnionyDb WithStatusId(long? statusId);

        IFilterFormularzWypelnionyDb WithProductsIds(long[] productsIds);

        IFilterFormularzWypelnionyDb WithArchiveState(bool archive);

        /// <summary>
        /// Two overloads: one takes start and end dates, the other a single range string.
        /// </summary>
        IFilterFormularzWypelnionyDb WithCreatedOnDateRange(DateTime startDate, DateTime endDate);

        IFilterFormularzWypelnionyDb WithCreatedOnDateRange(string dateRange);

        /// <summary>
        /// The parameter is named for template ids but the method is WithIds.
        /// </summary>
        IFilterFormularzWypelnionyDb WithIds(params long[] filledFormTemplateIds);

        IFilterFormularzWypelnionyDb WithDocumentId(long? documentId);

        IFilterFormularzWypelnionyDb WithDocumentIds(params long[] documentIds);

        IFilterFormularzWypelnionyDb HasResponseDate(bool hasValue);

        /// <summary>
        /// Takes template ids together with DocumentDto objects, so callers pass loaded documents,
        /// not just ids.
        /// </summary>
        IFilterFormularzWypelnionyDb OnlyForDocumentList(long[] formTemplateIds, DocumentDto[] documents);
    }
}
