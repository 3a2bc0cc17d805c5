/*
 * Declares CSV export of orders, filtered by the admin order table filter and produced for a given
 * client and language.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.Order
{
    using EvroTec.Hurt.Model.AdminBeta.Order;
    using EvroTec.Hurt.Model.Contracts.CSVModels;
    using EvroTec.Hurt.Model.Interfaces;

    public interface IAdminBetaImportExportOrderProvider
    {
        /// <see cref="AdminBetaCsvExportModel"/>
        AdminBetaCsvExportModel ExportOrdersCsvFile(AdminBetaOrderTableFilter tableFilterModel, IKlient client, int languageId);
    }
}
