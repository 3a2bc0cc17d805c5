/*
 * Declares CSV import and export of coupon codes belonging to one coupon.
 */
using EvroTec.Hurt.Model.AdminBeta.Coupon.Code;
using EvroTec.Hurt.Model.Contracts.CSVModels;
using System.IO;

namespace EvroTec.Hurt.Core.Contracts.Providers.Coupon
{
    public interface IAdminBetaImportExportCouponCodeProvider
    {
        /// <summary>
        /// Reads the uploaded Stream together with its content type and a language id, and reports
        /// back through AdminBetaCsvImportResultModel.
        /// </summary>
        AdminBetaCsvImportResultModel ImportCouponCodesFromCsvFile(string contentType, Stream stream, long couponId, int languageId);
        /// <summary>
        /// Uses the same table filter model as the admin coupon-code table.
        /// </summary>
        AdminBetaCsvExportModel ExportCouponCodesCsvFile(AdminBetaCouponCodeTableFilter tableFilterModel, long couponId);
    }
}
