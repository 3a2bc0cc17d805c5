/*
 * Admin table contract for galleries, producing the filtered, ordered table for a client along
 * with its database filter.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.Gallery;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
  public interface IAdminBetaGalleryProvider
  {
    AdminBetaObjectTable<AdminBetaGalleryTableModel> GetFilteredAndOrderedGalleryAdminTable(AdminBetaGalleryTableFilter tableFilterModel, IKlient client);

    /// <summary>
    /// Adds criteria from the table model to the given gallery filter and returns it.
    /// </summary>
    IFilterGaleriaDb BuildGalleryTableFilter(IFilterGaleriaDb filterAction, AdminBetaGalleryTableFilter tableFilterModel);
  }
}
