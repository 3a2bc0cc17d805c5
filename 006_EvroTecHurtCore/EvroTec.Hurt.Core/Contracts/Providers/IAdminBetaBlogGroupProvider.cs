/*
 * Admin table contract for blog groups. The Get method returns the filtered, ordered table for a
 * client, and the Build method prepares its database filter.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.Blog.Group;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
  public interface IAdminBetaBlogGroupProvider
  {
    AdminBetaObjectTable<AdminBetaBlogGroupTableModel> GetFilteredAndOrderedBlogGroupAdminTable(AdminBetaBlogGroupTableFilter tableFilterModel, IKlient client);

    /// <summary>
    /// Adds criteria from the table model to the given filter and returns it.
    /// </summary>
    IFilterBlogGrupaDb BuildBlogGroupTableFilter(IFilterBlogGrupaDb filterAction, AdminBetaBlogGroupTableFilter tableFilterModel);
  }
}
