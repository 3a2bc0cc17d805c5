/*
 * Builds client-specific virtual products from CSV rows of ElvorixVirtualProduct, each layered on
 * an existing base product with the same part number. generujWirtualneProdukty drives the work: it
 * loads the client's currency name, the CSV rows, the configured header attributes and the
 * existing features, then for each row copies a visible base product and overrides its name, code,
 * prices, photo and texts. It also swaps selected attribute features for the row's values and
 * records individualization limits. Feature values that do not exist yet are only collected during
 * the loop, created in one batch afterwards, and then attached to the products that asked for
 * them. The currencyName field is written at the start of generujWirtualneProdukty and read by
 * SetPriceLevels, so prices can only be set after that point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Api.SdkModel.Attribute;
using EvroTec.Hurt.Api.SdkModel.Client;
using EvroTec.Hurt.Api.SdkModel.Feature;
using EvroTec.Hurt.Api.SdkModel.Product;
using EvroTec.Hurt.Core.BLL.WirtualneProduktyProvidery;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.Contracts.Providers.Attribute;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Core.ProduktyWirtualne.Models;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs.Feature;
using EvroTec.Hurt.Model.Contracts.DTOs.File;
using EvroTec.Hurt.Model.Extensions;
using EvroTec.Hurt.Model.Helpers;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Interfaces.Sync;
using EvroTec.Hurt.UnityDependencyResolver;

namespace EvroTec.Hurt.Core.ProduktyWirtualne.Providers;

/// <summary>
/// Virtual product provider that copies base products and applies per-row overrides read from the
/// CSV conversion service.
/// </summary>
public class ElvorixVirtualProducts : ProduktyWirtualneProvider
{
    /// <summary>
    /// Keys into the virtual product's CenyPoziomy collection; SetPriceLevels writes the net price
    /// at each of these levels.
    /// </summary>
    private const int PriceLevelRetailId = 1;
    private const int PriceLevelOneId = 3;
    private const int PriceLevelMinimalRetailId = 7;

    /// <summary>
    /// Attribute ids whose features are replaced per row: PCD, ET, CB, custom finish and product
    /// card color each get a name-to-id map and an id list in GetIndividualizationFeature.
    /// </summary>
    private const int PcdAttributeId = 1118557388;
    private const int EtAttributeId = 1301160697;
    private const int CbAttributeId = 1935854324;
    private const int CustomFinishAttributeId = 1432762537;
    private const int ProductCardColorAttributeId = 393914919;

    /// <summary>
    /// Feature ids looked up on the base product to choose which custom finish individualization id
    /// applies.
    /// </summary>
    private const long _jrFeature = 987;
    private const long _cvrFeature = 1801;

    /// <summary>
    /// Keys written into IndividualizationLimit together with the single feature id chosen for that
    /// individualization.
    /// </summary>
    private const int PcdIndividualizationId = 1;
    private const int EtIndividualizationId = 2;
    private const int CustomFinishJRIndividualizationId = 12;
    private const int CustomFinishCVRIndividualizationId = 16;

    private readonly IFileProvider _fileProvider;
    private readonly ICurrencyProvider _currencyProvider;
    private readonly IConvertCvsToVirtualProductService _convertCvsToVirtualProductService;
    private readonly IFeatureProvider _featureProvider;
    private readonly IAttributeProvider _attributeProvider;

    /// <summary>
    /// Format template for PoleTekst5; the CSV 3D value replaces {0}, so "abc" becomes
    /// "abc?bounce=1&amp;rotatePeriod=5".
    /// </summary>
    private string _filed3dSchema = "{0}?bounce=1&rotatePeriod=5";

    /// <summary>
    /// Set from the client's currency in generujWirtualneProdukty and appended to the minimum
    /// retail price text in SetPriceLevels.
    /// </summary>
    private string currencyName;

    /// <summary>
    /// Parameterless constructor that fetches every dependency from the Resolver container.
    /// </summary>
    public ElvorixVirtualProducts()
    {
        _attributeProvider = Resolver.Resolve<IAttributeProvider>();
        _featureProvider = Resolver.Resolve<IFeatureProvider>();
        _convertCvsToVirtualProductService = Resolver.Resolve<IConvertCvsToVirtualProductService>();
        _currencyProvider = Resolver.Resolve<ICurrencyProvider>();
        _fileProvider = Resolver.Resolve<IFileProvider>();
    }

    /// <summary>
    /// Constructor that takes the same five dependencies directly instead of resolving them.
    /// </summary>
    public ElvorixVirtualProducts(IConvertCvsToVirtualProductService convertCvsToVirtualProductService,
                                IFileProvider fileProvider,
                                ICurrencyProvider currencyProvider,
                                IFeatureProvider featureProvider,
                                IAttributeProvider attributeProvider)
    {
        _convertCvsToVirtualProductService = convertCvsToVirtualProductService;
        _fileProvider = fileProvider;
        _currencyProvider = currencyProvider;
        _featureProvider = featureProvider;
        _attributeProvider = attributeProvider;
    }

    /// <summary>
    /// Fixed answers to the base class flags; none of them depend on the client or the products.
    /// </summary>
    public override bool WplywaNaWidocznoscProduktowDlaKlienta => false;

    public override bool FiltrowanieSQL => false;

    public override bool PokazujProduktyBazowe => true;

    /// <summary>
    /// Flags each base product as Abstrakcyjny when at least one CSV row has a PartNumber equal to
    /// its Kod, then hands the list to ProcessBaseProducts. The CSV is read here separately from
    /// the read in generujWirtualneProdukty.
    /// </summary>
    public override VirtaulProductsServiceResult PobierzProduktyWirtualne(List<ProduktBazowy> produktyBazowe, IKlient klient)
    {
        var product = _convertCvsToVirtualProductService.ProcessCvs<ElvorixVirtualProduct>();
        foreach (var pb in produktyBazowe)
        {
            pb.Abstrakcyjny = product.Any(x => x.PartNumber == pb.Kod);
        }

        return ProcessBaseProducts(klient, produktyBazowe);
    }

    /// <summary>
    /// Does nothing, so every list and dictionary passed by reference stays as it was.
    /// </summary>
    public override void SynchronizatorPrzetwarzajWirtualneProdukty(ref List<Produkt> produkty,
                                                                    ref List<Tlumaczenie> produktyTlumaczenia,
                                                                    Dictionary<long, Produkt> produktyNaB2B,
                                                                    ref List<ProductFeatureApi> produktyCechyErp,
                                                                    ref List<ProductCategoryConnectorApi> pkzErp,
                                                                    ISyncProvider aktualnyProvider,
                                                                    ref List<ProductVisibilityApi> productVisibilitiesB2B,
                                                                    ref List<ProduktyZamienniki> zamiennikierp,
                                                                    Dictionary<long, ProductCategoryApi> kategorie,
                                                                    ref List<FeatureApi> cechytmp,
                                                                    ref Dictionary<int, AttributeApi> atrybuty,
                                                                    ref Dictionary<long, ClientApi> klienci)
    {
    }

    /// <summary>
    /// Does nothing; the document positions are left unchanged.
    /// </summary>
    public override void PoprawProduktyNaDokumentach(IKlient klient, ref List<HistoriaDokumentuProdukt> pozycjePrawdziwe)
    {
    }

    /// <summary>
    /// Returns an empty list at once when there are no database products, before the currency, CSV
    /// or features are loaded. Otherwise it returns one virtual product per CSV row whose base
    /// product was found, keyed internally by the virtual id. It throws when a row needs a custom
    /// finish on a product that has neither the JR nor the CVR feature, or when a newly added
    /// feature cannot be matched back.
    /// </summary>
    protected override IList<ProduktKlienta> generujWirtualneProdukty(int jezyk,
                                                                      IKlient klient,
                                                                      Dictionary<long, ProduktBazowy> produktyNaBazieKtorychZrobicWirtualne,
                                                                      List<ProduktBazowy> dbProducts)
    {
        var result = new Dictionary<long, ProduktKlienta>();
        if (dbProducts.Count == 0)
            return result.Values.ToList();
        // Must run before the loop, because SetPriceLevels reads currencyName when it formats the
        // minimum retail price.
        currencyName = _currencyProvider.GetSingle(klient.WalutaId).NameB2B;
        var newProducts = _convertCvsToVirtualProductService
                         .ProcessCvs<ElvorixVirtualProduct>()
                         .ToArray();


        // The configured header names are separated by semicolons, for example "Size;Material"
        // gives two attribute names to resolve or create.
        var attributeHeaders = _config.ElvorixCsvHeadersForFeartures.Split(';');

        // Maps each header attribute name to its id, creating missing attributes; AddFeatures
        // later looks up CSV feature keys in this map.
        var attributes = GetAttributesFromCsv(jezyk, attributeHeaders.ToEvrotecHashSet());

        // Loads the existing features once and prepares, for each special attribute, a name-to-id
        // map plus the full list of that attribute's feature ids to strip.
        GetIndividualizationFeature(jezyk,
                                    attributes,
                                    out var headerFeature,
                                    out var cbFeaturesData,
                                    out var pcdFeaturesData,
                                    out var etFeaturesData,
                                    out var customFinishFeaturesData,
                                    out var customColorFeaturesData);
        // Feature values that do not exist yet, grouped by attribute id and then by name, so each
        // value is created only once.
        var featuresToAdd = new Dictionary<int, Dictionary<string, FeatureDto>>();
        // For each attribute and pending value name, the ids of the virtual products that need it
        // once it has been created.
        var featrureNameWithProductIds = new Dictionary<int, Dictionary<string, HashSet<long>>>();
        foreach (var productDto in newProducts)
        {
            // Takes the first database product whose code equals the row's part number; later
            // duplicates with the same code are ignored.
            var baseProduct = dbProducts.Find(x => x.Kod == productDto.PartNumber);

            // Rows are skipped with a debug log when the base product is missing, has a negative
            // id or is not visible.
            if (baseProduct == null || baseProduct.Id < 0 || !baseProduct.Widoczny)
            {
                _log.Debug("Nie znaleziono produktu bazowego z kodem rownym: " + productDto.PartNumber + ". Lub jest nie widoczny.");
                continue;
            }

            // The id depends on what is already in result, so products must be added to result in
            // the same order the rows are read.
            var idWirtualne = CreateVirtualProductId(result.Values, productDto.NewPartNumber, baseProduct.Id);
            var photo = GetPhoto(productDto, baseProduct, idWirtualne);
            var virtualProduct = CreateVirtualProduct(klient, productDto, baseProduct, idWirtualne, photo);

            SetPriceLevels(productDto, virtualProduct);

            // PCD and ET values replace every inherited feature of their attribute and also set an
            // individualization limit.
            AddIndividualizationParameter(pcdFeaturesData,
                                          productDto.NewPcd,
                                          virtualProduct,
                                          PcdIndividualizationId);
            AddIndividualizationParameter(etFeaturesData,
                                          productDto.NewEt,
                                          virtualProduct,
                                          EtIndividualizationId);

            // Card color and CB values replace inherited features without a limit; when the row
            // leaves them empty, the base product's features of that attribute are carried over.
            AddFeaturesToVirtualProduct(productDto.NewProductCardColor,
                                        baseProduct.IdCechPRoduktu,
                                        virtualProduct,
                                        customColorFeaturesData);
            AddFeaturesToVirtualProduct(productDto.NewCb,
                                        baseProduct.IdCechPRoduktu,
                                        virtualProduct,
                                        cbFeaturesData);

            // Picks 12 when the base product has the JR feature, otherwise 16 when it has the CVR
            // feature. A product with neither gets 0 if the row has no new color, and throws if it
            // has one. The 0 never reaches a limit, because
            // SetCustomFinishCharacteristicAndIndividualization returns early on an empty color.
            var customfinisherIdToAdd = baseProduct.IdCechPRoduktu.Contains(_jrFeature) ? CustomFinishJRIndividualizationId : baseProduct.IdCechPRoduktu.Contains(_cvrFeature)
                ? CustomFinishCVRIndividualizationId : string.IsNullOrEmpty(productDto.NewColor)
                ? 0 : throw new Exception("Wspieramy tylko produkty jr lub cvr podczas ustawiania customowego wykończenia.");
            SetCustomFinishCharacteristicAndIndividualization(productDto.NewColor,
                                                              virtualProduct,
                                                              customFinishFeaturesData,
                                                              customfinisherIdToAdd);

            // Existing values are attached here; unknown ones are queued in featuresToAdd and
            // featrureNameWithProductIds for the batch below.
            AddFeatures(productDto.Features,
                        virtualProduct,
                        attributes,
                        headerFeature,
                        ref featuresToAdd,
                        ref featrureNameWithProductIds);

            ((ProduktBazowy)virtualProduct).IdCechPRoduktu = virtualProduct.IdCechPRoduktu;
            // Dictionary.Add throws if two rows end up with the same virtual id.
            result.Add(virtualProduct.Id, virtualProduct);
        }

        // Stays empty when nothing is pending, which is why the loop below is only reached when
        // names were queued.
        var featuresWithIds = new Dictionary<int, Dictionary<string, long>>();
        if (!featuresToAdd.IsNullOrEmpty())
        {
            var featureDtos = featuresToAdd.Values.SelectMany(x => x.Values).ToList();
            // One provider call creates all pending features, and the result is regrouped as
            // attribute id to name to new id, so the products can be matched by name.
            featuresWithIds = _featureProvider.AddFeatures(featureDtos.ToArray())
                                              .GroupBy(x => x.AttributeId)
                                              .ToDictionary(x => x.Key, x => x.ToDictionary(y => y.Name, y => y.Id));
        }

        // No pending names means every feature was already attached inside the loop.
        if (featrureNameWithProductIds.IsNullOrEmpty())
            return result.Values.ToList();

        foreach (var kv in featrureNameWithProductIds)
        {
            // Every queued attribute and name must come back from the provider, otherwise the
            // whole generation fails with an exception.
            if (!featuresWithIds.TryGetValue(kv.Key, out var nameIdDict))
                throw new Exception(string.Format("Nie udało się dodać cech dla atrybutu: {0}", kv.Key));
            foreach (var nameVsProductId in kv.Value)
            {
                if (!nameIdDict.TryGetValue(nameVsProductId.Key, out var featureId))
                    throw new Exception(string.Format("Nie udało się dodać cechy o nazwie {0}", nameVsProductId.Key));


                // The same new feature id is added to every product that requested that value.
                foreach (var productId in nameVsProductId.Value)
                {
                    if (!result.TryGetValue(productId, out var product))
                        throw new Exception(string.Format("Nieudało znaleść sie produktu: {0}, w celu ustawienia mu cechy metka", productId));
                    product.IdCechPRoduktu.Add(featureId);
                }
            }
        }
        
        return result.Values.ToList();
    }

    /// <summary>
    /// Routes each CSV feature to an id: a value already known for its attribute is attached at
    /// once, an unknown one is queued for creation and the product id is recorded against it. A
    /// null feature map leaves the product unchanged.
    /// </summary>
    private void AddFeatures(Dictionary<string, string> featuresFromCsv,
                             ProduktKlientaWirtualny virtualProduct,
                             Dictionary<string, int> headerAttributesNameVsId,
                             Dictionary<int, Dictionary<string, long>> headerFeature,
                             ref Dictionary<int, Dictionary<string, FeatureDto>> featuresToAdd,
                             ref Dictionary<int, Dictionary<string, HashSet<long>>> featrureNameWithProductIds)
    {
        if (featuresFromCsv == null)
            return;
        foreach (var keyValue in featuresFromCsv)
        {
            // A CSV feature whose key is not among the resolved header attributes stops processing
            // with an exception.
            if (!headerAttributesNameVsId.TryGetValue(keyValue.Key, out var attributeId))
                throw new Exception("Cannot find attribute with name: " + keyValue.Key);

            // Adds an empty map for an attribute with no existing features, so later rows find the
            // entry; the map is not filled with the features created after the loop.
            if (!headerFeature.TryGetValue(attributeId, out var nameIdDictionary))
            {
                nameIdDictionary = new Dictionary<string, long>();
                headerFeature.Add(attributeId, nameIdDictionary);
            }

            // Known value: the feature id goes straight onto the product and nothing is queued.
            if (nameIdDictionary.TryGetValue(keyValue.Value, out var featureId))
            {
                virtualProduct.IdCechPRoduktu.Add(featureId);
                continue;
            }

            if (!featuresToAdd.TryGetValue(attributeId, out var nameDictionary))
            {
                nameDictionary = new Dictionary<string, FeatureDto>();
                featuresToAdd.Add(attributeId, nameDictionary);
            }

            // Only the first row with a given value creates the FeatureDto; later rows reuse it,
            // so the batch holds one entry per attribute and name.
            if (!nameDictionary.TryGetValue(keyValue.Value, out var _))
            {
                var featureDto = new FeatureDto
                {
                    Name = keyValue.Value,
                    AttributeId = attributeId
                };
                nameDictionary.Add(keyValue.Value, featureDto);
            }

            if (!featrureNameWithProductIds.TryGetValue(attributeId, out var productIdValueDict))
            {
                productIdValueDict = new Dictionary<string, HashSet<long>>();
                featrureNameWithProductIds.Add(attributeId, productIdValueDict);
            }

            if (!productIdValueDict.TryGetValue(keyValue.Value, out var productIds))
            {
                productIds = new HashSet<long>();
                productIdValueDict.Add(keyValue.Value, productIds);
            }

            // A HashSet, so a product listed twice for the same value is recorded once.
            productIds.Add(virtualProduct.Id);
        }
    }
    /// <summary>
    /// Normalizes each header to lower case with spaces turned into dashes, for example "Rim Size"
    /// becomes "rim-size", while keeping the original text as the value. Two headers that normalize
    /// to the same key make Dictionary.Add throw.
    /// </summary>
    private Dictionary<string, int> GetAttributesFromCsv(int languageId, HashSet<string> attributeNames)
    {
        var attributesToCheckIfExists = new Dictionary<string, string>();
        foreach (var attributeName in attributeNames)
        {
            var nodash = attributeName.Replace(" ", "-")
                                      .ToLower();
            attributesToCheckIfExists.Add(nodash, attributeName);
        }
        // The result is keyed by each returned attribute's Name, the text AddFeatures matches
        // against the CSV feature keys.
        return _attributeProvider.GetAttributesOrAdd(attributesToCheckIfExists, languageId)
                                 .ToDictionary(x => x.Name, x => x.Id);
    }
    /// <summary>
    /// The first virtual product on base product 42 gets id -42; a second one finds -42 already in
    /// result and gets an id derived from its new part number by WygenerujIDObiektuSHAWersjaLong.
    /// </summary>
    private long CreateVirtualProductId(IEnumerable<ProduktKlienta> result, string productDtoNewPartNumber, long baseProductId)
        => result.Any(x => x.Id == -baseProductId) ? productDtoNewPartNumber.WygenerujIDObiektuSHAWersjaLong(-1) : -baseProductId;
    /// <summary>
    /// Builds every lookup the loop needs from a single GetAllFeatures call, grouped by attribute
    /// id. Each tuple pairs a name-to-id map with every feature id of that attribute. The header
    /// map covers only the attributes resolved from the CSV headers, and it stays empty when none
    /// of them has features yet.
    /// </summary>
    private void GetIndividualizationFeature(int jezyk,
                                             Dictionary<string, int> headerAttributesNameVsId,
                                             out Dictionary<int, Dictionary<string, long>> featureFromHeadersNameWithId,
                                             out (Dictionary<string, long> cbHeaderFeatures, long[]cbFeaturesIds) cbFeaturesData,
                                             out (Dictionary<string, long> pcdHeaderFeatures, long[] pcdFeaturesIds) pcdFeaturesData,
                                             out (Dictionary<string, long> etHeaderFeatures, long[] etFeaturesIds) etFeaturesData,
                                             out (Dictionary<string, long> customFinishHeaderFeatures, long[] customFinishFeaturesIds) customFinishFeaturesData,
                                             out (Dictionary<string, long> customColorHeaderFeatures, long[] customColorFeaturesIds) customColorFeaturesData)
    {
        featureFromHeadersNameWithId = new Dictionary<int, Dictionary<string, long>>();
        var allFeatures = _featureProvider
                         .GetAllFeatures(jezyk)
                         .GroupBy(x => x.AttributeId)
                         .ToDictionary(x => x.Key, x => x.ToArray());

        cbFeaturesData = (PrepareFeaturesForIndividualization(allFeatures, CbAttributeId, out var allCbFeatureIds), allCbFeatureIds);

        var filteredByHeaders = allFeatures.WhereKeyIsIn(headerAttributesNameVsId.Values)
                                           .SelectMany(x => x)
                                           .ToList();

        if (!filteredByHeaders.IsNullOrEmpty())
        {
            // When several features share a name within an attribute, the one with the highest id
            // wins; ids 5 and 9 named "Red" map "Red" to 9.
            featureFromHeadersNameWithId = filteredByHeaders
                                          .GroupBy(x => x.AttributeId)
                                          .ToDictionary(x => x.Key,
                                                        x => x.GroupBy(y => y.Name)
                                                              .ToDictionary(y => y.Key,
                                                                            y => y.OrderBy(c => -c.Id).First().Id));
        }

        pcdFeaturesData = (PrepareFeaturesForIndividualization(allFeatures, PcdAttributeId, out var allPcdFeaturesIds), allPcdFeaturesIds);

        etFeaturesData = (PrepareFeaturesForIndividualization(allFeatures, EtAttributeId, out var allEtFeaturesIds), allEtFeaturesIds);

        customFinishFeaturesData = (PrepareFeaturesForIndividualization(allFeatures, CustomFinishAttributeId, out var customFinishFeaturesIds), customFinishFeaturesIds);

        customColorFeaturesData = (PrepareFeaturesForIndividualization(allFeatures, ProductCardColorAttributeId, out var customColorFeaturesIds), customColorFeaturesIds);
    }
    /// <summary>
    /// For one attribute it returns a name-to-id map, keeping the highest id per name, and sets the
    /// out array to all of that attribute's feature ids. When the attribute has no features, the
    /// map is null and the array is empty.
    /// </summary>
    private Dictionary<string, long> PrepareFeaturesForIndividualization(Dictionary<int, FeatureDto[]> features,
                                                                         int attributeId,
                                                                         out long[] allCbFeatureIds)
    {
        allCbFeatureIds = Array.Empty<long>();
        if (!features.TryGetValue(attributeId, out var cbFeatures))
            return null;

        allCbFeatureIds = cbFeatures.Select(x => x.Id)
                                    .ToArray();

        return cbFeatures.GroupBy(x => x.Name)
                         .ToDictionary(x => x.Key,
                                       x => x.OrderBy(c => -c.Id)
                                             .First()
                                             .Id);
    }
    /// <summary>
    /// Copies the base product for this client under the virtual id, then overrides fields from the
    /// row, falling back to the base product's value where the row is blank.
    /// </summary>
    private ProduktKlientaWirtualny CreateVirtualProduct(IKlient klient, ElvorixVirtualProduct productDto, ProduktBazowy baseProduct, long idWirtualne, FileDto? photo)
    {
        // The base product's CB feature with the highest id, used as the CB text when the row
        // gives none.
        var cbFeature = _featureProvider.GetFeatures(klient.JezykId, baseProduct.IdCechPRoduktu.ToArray(), CbAttributeId, true, false)
                                        .OrderBy(c => -c.Id)
                                        .FirstOrDefault();

        var virtualProduct = new ProduktKlientaWirtualny(baseProduct, klient, idWirtualne)
        {
            Nazwa = productDto.NewName,
            Kod = productDto.NewPartNumber,
            KodKreskowy = string.IsNullOrWhiteSpace(productDto.NewEan)
                ? baseProduct.KodKreskowy
                : productDto.NewEan,
            CenaWPunktach = productDto.NewPriceNetRetail ?? baseProduct.CenaWPunktach,
            KolumnaTekst1 = productDto.NewPcd,
            KolumnaTekst2 = productDto.NewEt,
            KolumnaTekst3 = productDto.Color,
            KolumnaTekst4 = !string.IsNullOrWhiteSpace(productDto.NewCb) ? productDto.NewCb : cbFeature?.Name,
            Zdjecia = new(){photo},
            ZdjecieGlowne = photo,
            OpisKrotki4 = string.IsNullOrWhiteSpace(productDto.NewDescription)
                ? baseProduct.OpisKrotki4
                : productDto.NewDescription,
            PoleTekst1 = string.IsNullOrEmpty(productDto.NewYt)
                ? baseProduct.PoleTekst1
                : productDto.NewYt,
            PoleTekst5 = string.IsNullOrEmpty(productDto.New3d)
                ? baseProduct.PoleTekst5
                : string.Format(_filed3dSchema, productDto.New3d)
        };
        return virtualProduct;
    }
    /// <summary>
    /// A blank row value leaves the inherited features untouched. Otherwise every feature of the
    /// attribute is removed, which also replaces IdCechPRoduktu with a new set, and the named
    /// feature is added together with its individualization limit.
    /// </summary>
    private void AddIndividualizationParameter((Dictionary<string, long> headerFeatures,
                                                long[] featureIdsToRemove) featuresData,
                                               string productNewFeatureValue,
                                               ProduktKlientaWirtualny virtualProduct,
                                               int individualizationId)
    {
        if (string.IsNullOrWhiteSpace(productNewFeatureValue))
            return;
        virtualProduct.IdCechPRoduktu = virtualProduct.IdCechPRoduktu
                                                      .Except(featuresData.featureIdsToRemove)
                                                      .ToEvrotecHashSet();
        AddIndividualizationFeaturesAndLimits(featuresData.headerFeatures,
                                              productNewFeatureValue,
                                              virtualProduct,
                                              individualizationId);
    }

    /// <summary>
    /// Adds the feature matching the given name and, when an individualization id is given, records
    /// that feature id as the only allowed value for it. An unknown name throws. The limit
    /// collection is created the first time it is needed.
    /// </summary>
    public void AddIndividualizationFeaturesAndLimits(Dictionary<string, long> featureNamesWithIds,
                                                      string featureName,
                                                      ProduktKlientaWirtualny virtualProduct,
                                                      int? individualizationId)
    {
        if (!featureNamesWithIds.TryGetValue(featureName, out var featureId))
            throw new Exception("Nie znaleziono cechy o nazwie " + featureName);

        virtualProduct.IdCechPRoduktu.Add(featureId);
        if (virtualProduct.IndividualizationLimit == null)
            virtualProduct.IndividualizationLimit = new ();
        if (individualizationId.HasValue)
            virtualProduct.IndividualizationLimit.Add(individualizationId.Value, new[] { featureId.ToString() });
    }
    /// <summary>
    /// A non-blank name replaces the attribute's features with the named one without adding a
    /// limit. A blank name copies into the virtual product whichever of the base product's feature
    /// ids belong to that attribute.
    /// </summary>
    private void AddFeaturesToVirtualProduct(
        string featureName,
        HashSet<long> baseProductCharacteristicIds,
        ProduktKlientaWirtualny virtualProduct,
        (Dictionary<string, long> headerFeatures,
         long[] featureIdsToRemove) featuresData)
    {
        if (!string.IsNullOrWhiteSpace(featureName))
        {
            virtualProduct.IdCechPRoduktu = virtualProduct.IdCechPRoduktu
                                                          .Except(featuresData.featureIdsToRemove)
                                                          .ToEvrotecHashSet();
            AddIndividualizationFeaturesAndLimits(featuresData.headerFeatures,
                                                  featureName,
                                                  virtualProduct,
                                                  individualizationId: null);
            return;
        }
        var matchedFeatureValues = baseProductCharacteristicIds
                                  .Intersect(featuresData.featureIdsToRemove)
                                  .ToEvrotecHashSet();
        virtualProduct.IdCechPRoduktu.UnionWith(matchedFeatureValues);
    }

    /// <summary>
    /// Acts only when the row has a new color and the product already carries some custom finish
    /// feature. It then swaps those features for the one named by the color and records the JR or
    /// CVR individualization chosen by the caller.
    /// </summary>
    private void SetCustomFinishCharacteristicAndIndividualization(
        string productDtoColor,
        ProduktKlientaWirtualny virtualProduct,
        (Dictionary<string, long> customFinishFeatures,
         long[] customFinishBaseFeaturesIdsToDelete) customFinishfeaturesData,
        int individualizationToAdd)
    {
        if (string.IsNullOrEmpty(productDtoColor) || !virtualProduct.IdCechPRoduktu.Intersect(customFinishfeaturesData.customFinishBaseFeaturesIdsToDelete)
                                                                   .Any())
            return;
        virtualProduct.IdCechPRoduktu = virtualProduct.IdCechPRoduktu
                                                      .Except(customFinishfeaturesData.customFinishBaseFeaturesIdsToDelete)
                                                      .ToEvrotecHashSet();

        AddIndividualizationFeaturesAndLimits(customFinishfeaturesData.customFinishFeatures,
                                              productDtoColor,
                                              virtualProduct,
                                              individualizationToAdd);
    }

    /// <summary>
    /// Each price present in the row overwrites the net price at its level; a new retail or level 1
    /// price also marks the product as not subject to discounts.
    /// </summary>
    private void SetPriceLevels(ElvorixVirtualProduct productDto, ProduktKlientaWirtualny virtualProduct)
    {
        if (productDto.NewPriceNetRetail.HasValue)
        {
            virtualProduct.CenyPoziomy[PriceLevelRetailId].Netto = productDto.NewPriceNetRetail.Value;
            virtualProduct.NiePodlegaRabatowaniu = true;
        }

        if (productDto.NewLevel1PriceNet.HasValue)
        {
            virtualProduct.CenyPoziomy[PriceLevelOneId].Netto = productDto.NewLevel1PriceNet.Value;
            virtualProduct.NiePodlegaRabatowaniu = true;
        }

        if (productDto.NewMinimumRetailPriceNet.HasValue)
        {
            virtualProduct.CenyPoziomy[PriceLevelMinimalRetailId].Netto = productDto.NewMinimumRetailPriceNet.Value;
            // Gross text rounded up to a whole number: a net of 99.50 times 1.23 gives 122.385,
            // shown as "123.00" followed by the currency name.
            virtualProduct.OpisKrotki3 = $"{Math.Ceiling(productDto.NewMinimumRetailPriceNet.Value * 1.23m)}.00 {currencyName}";
        }
    }
    /// <summary>
    /// Uses the base product's main photo when the row has no picture. Otherwise it downloads the
    /// picture and names it after the virtual id.
    /// </summary>
    private FileDto? GetPhoto(ElvorixVirtualProduct productDto, ProduktBazowy baseProduct, long idWirtualne)
    {
        FileDto? photo;
        if (string.IsNullOrWhiteSpace(productDto.NewPic))
        {
            photo = baseProduct.ZdjecieGlowne;
        }
        else
        {
            try
            {
                // The extension is whatever follows the last dot, so "pic.png" gives ".png"; a
                // link without a dot yields the whole link after the added dot.
                var fileExt = "." + productDto.NewPic.Split('.')
                                              .Last();
                photo = _fileProvider.DownloadFileFromLink(productDto.NewPic, idWirtualne.ToString(), 1, fileExt, true);
            }
            catch
            {
                // Any download or parsing failure falls back to the base product's photo and is
                // only logged, so generation continues.
                photo = baseProduct.ZdjecieGlowne;
                _log.Debug(
                           $"Blad podczas pobrania zdjecia: {productDto.NewPic} dla produktu wirtualnego {idWirtualne}. Ustawiono zdjecie z bazowego produktu.");
            }
        }
        return photo;
    }
}
