/*
 * Creates filled forms, changes their status or assigned employee, archives several at once and
 * reads them back. Four of the five reads take an IKlient, so their results can depend on the
 * client.
 */
using System;
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.Contracts.DTOs.Form;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Contracts.Repositories.Form;

public interface IFilledFormTemplateRepo
{
    void CreateFilledFormTemplate( FilledFormTemplateDto filledFormTemplate );

    void UpdateFilledFormTemplateStatus( FilledFormTemplateDto filledFormTemplate );

    void UpdateFilledFormTemplateAssignedEmployee( long filledFormTemplateId, long employeeId );

    void ArchiveFilledFormTemplates( long[] filledFormTemplateIds );

    int GetFilledFormIndexByFormTemplate( long formTemplateId );

    long[] GetDocumentIdsFromFilledFormTemplates( long formTemplateId, IKlient client );

    /// <summary>
    /// Takes a page number and reports the page count through allPagesCount, unlike the admin
    /// queries elsewhere that report a row count.
    /// </summary>
    FilledFormTemplateDto[] GetAdminBetaFilteredFilledFormTemplateList(
        Action<IFilterFormularzWypelnionyDb> filterAction, IKlient client,
        int currentPage, out int allPagesCount );

    FilledFormTemplateDto GetSingleFilledFormTemplate( long filledFormTemplateId, IKlient client);

    FilledFormTemplateDto[] GetFilteredFilledFormTemplates( Action<IFilterFormularzWypelnionyDb> filter,
        IKlient client);
}
