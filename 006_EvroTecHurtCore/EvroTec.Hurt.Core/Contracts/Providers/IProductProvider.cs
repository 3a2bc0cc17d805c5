/*
 * Declares product queries and translation support. It covers single products and EANs,
 * client-specific ProduktKlienta views, filtered lists, and products that serve as
 * individualization options. The translation members list translatable properties, find products
 * lacking translated fields, and send translations.
 */
#region

using System;
using System.Collections.Generic;
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.Individualizaction;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Translator.Model.Contract.Enum;

#endregion

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface IProductProvider
{
    Dictionary<long, string> GetEans(List<long> productsIds);
    ProductDto GetSingleProduct(long productId);
    ProduktKlienta GetClientProduct(long productId, IKlient klient);
    Dictionary<string, string> GetTranslatableProperties();
    /// <summary>
    /// The source is a Language alone, while the target is a tuple of an int and a Language.
    /// </summary>
    void TranslateEvrotecApi(ProductDto[] products, string[] fieldsToTranslate, Language sourceLanuage, System.Tuple<int, Language> targetLanguage);
    ProductDto[] GetProductsWithoutTranslatedFields(int languageId, string[] fields);
    Dictionary<long, ProduktKlienta> GetClientProductsDictionary(IEvrotecHelper evrotecHelper);

    /// <summary>
    /// This overload starts from an individualization id and a product id and returns the loaded
    /// IndividualizationDto through out. The overload below takes already loaded
    /// IndividualizationDto and ProductDto objects instead.
    /// </summary>
    List<long> GetProductIdsThatAreIndividualizationOptions(int individualizationId, long productId, out IndividualizationDto individualization, HashSet<long> productIdsFromFilter);

    List<long> GetProductIdsThatAreIndividualizationOptions(IndividualizationDto individualization, ProductDto product, HashSet<long> productIdsFromFilter);

    /// <summary>
    /// Takes the same keyFilter and valueFilter pair as the dictionary members of IRegionProvider,
    /// IUnitProvider and IReportProvider, plus a language id.
    /// </summary>
    Dictionary<string, string> GetApiProductFieldsPropertiesDictionary(List<string> keyFilter, string valueFilter,int languageId);

    /// <summary>
    /// Filtering is configured through an Action on IFilterProductDb rather than a filter object.
    /// </summary>
    ProductDto[] GetFiltered(Action<IFilterProductDb> filterQuery, Contracts.IncludeOptions.ProductIncludeOption includeOption);
}
