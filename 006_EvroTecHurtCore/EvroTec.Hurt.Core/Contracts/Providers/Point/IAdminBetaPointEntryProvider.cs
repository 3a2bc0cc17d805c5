/*
 * Declares admin-panel point entry operations: creating an entry, building the filtered, ordered
 * table, and producing CSV import models from the same table filter model.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.Point;
using EvroTec.Hurt.Model.Contracts.CSVModels.Order;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Contracts.DTOs.Point;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers.Point;

public interface IAdminBetaPointEntryProvider
{
    void Create(PointEntryDto pointDto, ClientLightDto requestingClient);

    AdminBetaObjectTable<AdminBetaPointEntryTableModel> GetFilteredAndOrderedPointAdminTable(
        AdminBetaPointEntryTableFilter tableFilterModel,
        ClientLightDto requestingClient);

    /// <summary>
    /// Takes a point filter and the admin table filter model and returns an IFilterPointDb.
    /// </summary>
    IFilterPointDb BuildPointEntryTableFilter(IFilterPointDb filterAction,
        AdminBetaPointEntryTableFilter tableFilterModel);

    AdminBetaPointEntryCsvModel[] GetAdminBetaPointEntryCsvImportModels(AdminBetaPointEntryTableFilter tableFilterModel,
        ClientLightDto requestingClient, int languageId);
}
