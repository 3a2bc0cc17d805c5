/*
 * Fluent filter contract for product attributes. Each method adds one condition and returns the
 * contract type so calls chain. Id and flags are compared by equality, and name, symbol and tag
 * description by containment. The show-provider condition takes a product list filter type value
 * instead of a boolean.
 */
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterAttributeDb
    {        
        /// <summary>
        /// The attribute id is an int, while the feature filter in this namespace uses long ids.
        /// </summary>
        IFilterAttributeDb WhereIdEquals(int id);
        IFilterAttributeDb WhereNameContains(string name);
        IFilterAttributeDb WhereSymbolContains(string symbol);
        IFilterAttributeDb WhereShowProviderEquals(TypyFitrowListyProduktow showProvider);
        IFilterAttributeDb WhereImportFeaturesFromErpEquals(bool importFeaturesFromErp);
        IFilterAttributeDb WhereTagDescriptionContains(string tagDescription);
        IFilterAttributeDb WhereShowInAppliedFiltersDuringPhraseSearchEquals(bool showInAppliedFiltersDuringPhraseSearch);
        IFilterAttributeDb WhereUseNameAsProductFilterNameEquals(bool useNameAsProductFilterName);
        IFilterAttributeDb WhereHideIfHasSingleFeatureEquals(bool hideIfHasSingleFeature);
        IFilterAttributeDb WhereShowOnProductListEquals(bool showOnProductList);
        IFilterAttributeDb WhereShowInIntegrationFilesEquals(bool showInIntegrationFiles);
        IFilterAttributeDb WhereShowForUnloggedUsersEquals(bool showForUnloggedUsers);
    }
}
