/*
 * Handles individualizations and their values. Individualizations are read singly or as a list
 * through a filter Action that also reports an explained query. They can also be read as admin
 * table rows with a row count, and are added or updated one at a time. Values are read, added,
 * updated and deleted as lists of Model.IndividualizationValue.
 */
using System;
using System.Collections.Generic;
using EvroTec.Hurt.Core.Contracts.Individualization;
using EvroTec.Hurt.Core.Contracts.IncludeOptions.Individualizations;
using EvroTec.Hurt.Model.AdminBeta.Individualization;
using EvroTec.Hurt.Model.Contracts.DTOs.Individualizaction;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Repositories.Individualization;

public interface IIndividualizationRepo
{
    IndividualizationDto GetIndividualization( Action<IFilterIndividualizationDb> filters, out string explainedQuery );

    List<IndividualizationDto> GetIndividualizations( Action<IFilterIndividualizationDb> filters, out string explainedQuery );

    AdminBetaIndividualizationTableModel[] GetAdminBetaIndividualizations( Action<IFilterIndividualizationDb> filter,
        AdminBetaObjectTable<AdminBetaIndividualizationTableModel> tableModel, out int allRowsCount );

    void UpdateIndividualization( IndividualizationDto individualizations );

    void AddIndividualization( IndividualizationDto individualization );

    void AddIndividualizationValue( List<Model.IndividualizationValue> individualizationValues );

    /// <summary>
    /// The filter is nullable, and any number of include options can be passed.
    /// </summary>
    List<Model.IndividualizationValue> GetIndividualizationValues( Action<IFilterBasketItemIndividulizationValueDb>? filters,
        params BasketItemIndividulizationValueIncludeOptions[] includeOptions );

    void UpdateIndividualizationValue( List<Model.IndividualizationValue> individualizationValue );

    void DeleteIndividualizationValue( List<Model.IndividualizationValue> individualizationToDelete );
}
