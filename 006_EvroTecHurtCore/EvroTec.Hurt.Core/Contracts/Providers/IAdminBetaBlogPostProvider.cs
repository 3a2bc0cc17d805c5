/*
 * Admin table contract for blog posts. Unlike the category and group tables, it also takes a
 * languageId for the requested table.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.Blog.Post;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
  public interface IAdminBetaBlogPostProvider
  {
    AdminBetaObjectTable<AdminBetaBlogPostTableModel> GetFilteredAndOrderedBlogPostAdminTable(AdminBetaBlogPostTableFilter tableFilterModel, IKlient client, int languageId);

    /// <summary>
    /// Adds criteria from the table model to the given post filter and returns it.
    /// </summary>
    IFilterBlogWpisDb BuildBlogPostTableFilter(IFilterBlogWpisDb filterAction, AdminBetaBlogPostTableFilter tableFilterModel);
  }
}
