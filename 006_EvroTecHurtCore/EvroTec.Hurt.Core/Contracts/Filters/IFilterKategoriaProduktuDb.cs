/*
 * Chainable filter contract for product categories, with one method per column. Ids are long
 * except GroupId and Order, which are int, and each call returns the interface so the next filter
 * can follow.
 */
namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterKategoriaProduktuDb
    {
        IFilterKategoriaProduktuDb FilterById(long id);

        IFilterKategoriaProduktuDb FilterByName(string name);

        IFilterKategoriaProduktuDb FilterByIsVisible(bool isVisible);

        IFilterKategoriaProduktuDb FilterByParentId(long parentId);

        IFilterKategoriaProduktuDb FilterByGroupId(int groupId);

        IFilterKategoriaProduktuDb FilterByOrder(int order);

        IFilterKategoriaProduktuDb FilterByShowFilters(bool showFilters);

        IFilterKategoriaProduktuDb FilterBySkipIntegration(bool skipIntegration);
    }
}
