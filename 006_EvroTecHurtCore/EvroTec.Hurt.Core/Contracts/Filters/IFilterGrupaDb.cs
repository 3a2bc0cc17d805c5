/*
 * Filter contract for product groups on the database side. Every method returns IFilterGrupaDb, so
 * conditions on id, name, visibility, producer flag, order, complementary group, image, access
 * level, descriptions, search behaviour and display template can be chained in a single
 * expression. Ids are int except the two description content ids, which are long.
 */
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterGrupaDb
    {
        IFilterGrupaDb FilterById(int id);

        IFilterGrupaDb FilterByName(string name);

        IFilterGrupaDb FilterByIsVisible(bool isVisible);

        IFilterGrupaDb FilterByIsProducerGroup(bool isProducerGroup);

        IFilterGrupaDb FilterByParsy(string parsy);

        IFilterGrupaDb FilterByGroupOrder(int groupOrder);

        IFilterGrupaDb FilterByComplementaryGroupId(int complementaryGroupId);

        IFilterGrupaDb FilterByImageId(int imageId);

        IFilterGrupaDb FilterByAccesLevel(AccesLevel accesLevel);

        IFilterGrupaDb FilterByCollectiveDescription(string collectiveDescription);

        IFilterGrupaDb FilterByGroupSearchResults(bool groupSearchResults);

        IFilterGrupaDb FilterBySkipProductsInSearch(bool skipProductsInSearch);

        IFilterGrupaDb FilterByGroupDescriptionContentId(long groupDescriptionContentId);

        IFilterGrupaDb FilterByCategoryDescriptionContentId(long categoryDescriptionContentId);

        IFilterGrupaDb FilterByDisplayTemplate(string displayTemplate);
    }
}
