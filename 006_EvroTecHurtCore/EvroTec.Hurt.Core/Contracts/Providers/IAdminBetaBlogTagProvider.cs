/*
 * Admin table contract for blog tags, producing the filtered, ordered table for a client along
 * with its database filter.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.Blog.Tag;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
  public interface IAdminBetaBlogTagProvider
  {
    AdminBetaObjectTable<AdminBetaBlogTagTableModel> GetFilteredAndOrderedBlogTagAdminTable(AdminBetaBlogTagTableFilter tableFilterModel, IKlient client);

    /// <summary>
    /// Adds criteria from the table model to the given tag filter and returns it.
    /// </summary>
    IFilterBlogTagDb BuildBlogTagTableFilter(IFilterBlogTagDb filterAction, AdminBetaBlogTagTableFilter tableFilterModel);
  }
}
