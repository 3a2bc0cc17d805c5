/*
 * Declares point-entry storage: params create, reads of one entry or of a client's entries with
 * documents, and document ids referenced by entries. It also gives an admin table, a points sum,
 * and CSV models from a filter callback, and deletes by id, by cutoff date or by client.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.Point;
using EvroTec.Hurt.Model.Contracts.CSVModels.Order;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Contracts.DTOs.Point;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System;

namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    public interface IPointEntryRepo
    {
        void Create(params PointEntryDto[] points);
        PointEntryDto Get(int id, ClientLightDto requestingClient);
        PointEntryDto[] GetAllPointsForSpecifiedClientWithDocuments(long clientId, ClientLightDto requestingClient);
        long[] GetDocumentsIdsFromPointEntries(ClientLightDto requestingClient);
        AdminBetaPointEntryTableModel[] GetFilteredAndOrderedPointEntryAdminTable(ClientLightDto requestingClient, Action<IFilterPointDb> filterAction, AdminBetaObjectTable<AdminBetaPointEntryTableModel> tableModel, AdminBetaPointEntryTableFilter tableFilterModel, out int allRowsCount);
        /// <summary>
        /// Unlike the provider's GetPointsSum, this takes no clientId, only the requesting client.
        /// </summary>
        decimal GetPointsSum(ClientLightDto requestingClient);
        AdminBetaPointEntryCsvModel[] GetAdminBetaPointEntryCsvImportModels(Action<IFilterPointDb> filter, ClientLightDto requestingClient);
        void Delete(int id, ClientLightDto requestingClient);
        /// <summary>
        /// The cutoff overload takes no requesting client.
        /// </summary>
        void Delete(DateTime removePointsBeforeDate);
        void DeleteAllClientPoints(long clientId, ClientLightDto requestingClient);
    }
}
