/*
 * Reads individualization prices through a filter that also reports an explained query. It can
 * also read them as admin table rows with a row count, and add, update or delete them in bulk.
 */
using System;
using System.Collections.Generic;
using EvroTec.Hurt.Core.Contracts.Individualization;
using EvroTec.Hurt.Model.AdminBeta.Individualization.IndividualizationPrice;
using EvroTec.Hurt.Model.Contracts.DTOs.Individualizaction;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Repositories.Individualization;

public interface IIndividualizationPriceRepo
{
    List<IndividualizationPriceDto> GetIndividualizationPrices( Action<IFilterIndividualizationPriceDb> filters, out string explainedQuery );

    AdminBetaIndividualizationPriceTableModel[] GetAdminBetaIndividualizations(
        Action<IFilterIndividualizationPriceDb> filter,
        AdminBetaObjectTable<AdminBetaIndividualizationPriceTableModel> tableModel,
        out int allRowsCount );

    /// <summary>
    /// The bulk methods accept nullable collections; deletion takes a set of IDs rather than DTOs.
    /// </summary>
    void AddIndividualizationPrices( IndividualizationPriceDto[]? collection );

    void DeleteIndividualizationPrices( HashSet<long>? collection );

    void UpdateIndividualizationPrices( IndividualizationPriceDto[]? collection );
}
