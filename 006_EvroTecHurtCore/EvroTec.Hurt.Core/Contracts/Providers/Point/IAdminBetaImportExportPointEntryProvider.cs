/*
 * Declares a CSV export of point entries that takes the admin point table filter, the requesting
 * client and a language id.
 */
using EvroTec.Hurt.Model.AdminBeta.Point;
using EvroTec.Hurt.Model.Contracts.CSVModels;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;

namespace EvroTec.Hurt.Core.Contracts.Providers.Point;

public interface IAdminBetaImportExportPointEntryProvider
{
    AdminBetaCsvExportModel ExportPointEntriesCsvFile(AdminBetaPointEntryTableFilter tableFilterModel,
        ClientLightDto requestingClient, int languageId);
}
