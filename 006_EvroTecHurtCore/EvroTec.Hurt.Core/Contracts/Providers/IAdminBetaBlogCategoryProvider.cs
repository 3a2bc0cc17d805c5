/*
 * Admin table contract for blog categories. The Get method produces the filtered, ordered table
 * for a client, and the Build method supplies its database filter.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.Blog.Category;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
  public interface IAdminBetaBlogCategoryProvider
  {
    AdminBetaObjectTable<AdminBetaBlogCategoryTableModel> GetFilteredAndOrderedBlogCategoryAdminTable(AdminBetaBlogCategoryTableFilter tableFilterModel, IKlient client);

    /// <summary>
    /// Takes and returns IFilterBlogKategoriaDb, so it fits into a fluent filter chain.
    /// </summary>
    IFilterBlogKategoriaDb BuildBlogCategoryTableFilter(IFilterBlogKategoriaDb filterAction, AdminBetaBlogCategoryTableFilter tableFilterModel);
  }
}
