/*
 * Validates and applies basket changes that arrive through the API, turning API product keys, unit
 * names and extra-field names into calls on the basket layer. The check methods read the basket's
 * configuration and throw ImpossibleOperationException or ObjectNotFoundException at the first
 * mismatch. AddBasketItems resolves every requested product and unit before anything is sent. It
 * then passes all of them to the basket provider in one batch and reloads the basket to confirm
 * that each product is there with the requested quantity. RemoveBasketItems works the same way: it
 * resolves every key first and then issues a single delete.
 */
using ServiceStack.Text;
using EvroTec.Hurt.Core.BLL.Interfejsy.AkcjeKoszyka;
using EvroTec.Hurt.Core.BLL.Web;
using EvroTec.Hurt.Core.Brokers.Interfaces;
using EvroTec.Hurt.Core.Contracts.Filters.Basket;
using EvroTec.Hurt.Core.Contracts.Providers.Basket;
using EvroTec.Hurt.Core.Contracts.Providers.Order;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.Extensions;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Core.Parametry;
using EvroTec.Hurt.Model.Api;
using EvroTec.Hurt.Model.Api.Part;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.Product;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Exceptions;
using EvroTec.Hurt.Model.Extensions;
using EvroTec.Hurt.Model.Interfaces.Modele;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace EvroTec.Hurt.Core.Brokers.Implementation
{
    public partial class BasketBrokerApi : IBasketBrokerApi
    {
        /// <summary>
        /// Filled from the koszykiDostep argument, not the basketProvider one; it serves
        /// extra-field lookups, the batch add and basket reloads.
        /// </summary>
        private readonly IKoszykiDostep basketProvider;
        private readonly IDaneDostep dataAccess;
        /// <summary>
        /// Used only by the uniqueness check on the customer order number.
        /// </summary>
        private readonly IOrderProvider orderProvider;
        /// <summary>
        /// Used only to delete basket items by their ids.
        /// </summary>
        private readonly IBasketItemProvider _basketItemProvider;
        /// <summary>
        /// Used only by PutAdditionalProperties to store the values of extra fields.
        /// </summary>
        private readonly IBasketProvider _basketProvider;

        public BasketBrokerApi(IDaneDostep dataAccess, IOrderProvider orderProvider, IKoszykiDostep koszykiDostep, IBasketProvider basketProvider, IBasketItemProvider basketItemProvider)
        {
            this.dataAccess = dataAccess;
            this.orderProvider = orderProvider;
            this.basketProvider = koszykiDostep;
            _basketProvider = basketProvider;
            _basketItemProvider = basketItemProvider;
        }

        /// <summary>
        /// The order number field is the one basket extra field of type Fsltipowy with a non-blank
        /// symbol. The request value under that symbol must be a single string that no existing
        /// order of this client already carries. With no properties, no such field, or no matching
        /// key, the method returns without checking anything.
        /// </summary>
        public void CheckCustomerOrderNumberIsUnique(List<ApiAdditionalProperty> basketAdditionalProperties, KoszykBll basket, ClientDto client)
        {
            if (basketAdditionalProperties == null)
            {
                return;
            }

            // If the basket configuration holds more than one such field, SingleOrDefault throws.
            var customerNumberExtraField = basketProvider.PobierzDodatkowPolaKoszyka(basket, PobierzKlienta(client))
                .SelectMany(x => x.Pola)
                .Where(x => !x.Symbol.IsNullOrWhiteSpace() && x.TypPolaKoszyka == SymboleModulowKoszyka.Fsltipowy)
                .SingleOrDefault();

            if (customerNumberExtraField == null)
            {
                return;
            }

            // Keys are compared exactly and case-sensitively; if the request holds the same key
            // twice, SingleOrDefault throws.
            var customerNumberProperty = basketAdditionalProperties.SingleOrDefault(x => x.Key == customerNumberExtraField.Symbol);

            if (customerNumberProperty == null)
            {
                return;
            }

            // Zero values, or several values such as ["A1","A2"], are rejected before the orders
            // are queried.
            if (customerNumberProperty.Values.Count != 1)
            {
                throw new ImpossibleOperationException(customerNumberProperty.Key, "ExtraFieldName", "This extra field allow only one value.");
            }

            var customerNumber = customerNumberProperty.Values.Single();

            if (orderProvider.CheckOrderExists(PobierzKlienta(client), customerNumber))
            {
                throw new ImpossibleOperationException(customerNumber, "CustomerOrderNumber", "User already have order with this customer number. Customer number must be unique.");
            }
        }

        /// <summary>
        /// Sends one provider call per property, in request order, with the values copied into an
        /// array. This method checks neither keys nor values.
        /// </summary>
        public void PutAdditionalProperties(List<ApiAdditionalProperty> basketAdditionalProperties, KoszykBll basket, ClientDto client)
        {
            if (basketAdditionalProperties == null)
            {
                return;
            }

            foreach (var additionalProperty in basketAdditionalProperties)
            {
                _basketProvider.DodajDodatkowyParametr(additionalProperty.Key, additionalProperty.Values.ToArray(), basket, client);
            }
        }

        /// <summary>
        /// Every extra field marked WymaganeAPI must appear as a request key, compared
        /// case-insensitively, so a key "PO" satisfies a field with symbol "po". The values
        /// themselves are not inspected.
        /// </summary>
        public void CheckRequiredAdditionalFields(List<ApiAdditionalProperty> additionalProperties, KoszykBll basket, ClientDto klient)
        {
            var requiredAdditionalFields = basketProvider.PobierzDodatkowPolaKoszyka(basket, PobierzKlienta(klient))
                .SelectMany(x => x.Pola)
                .Where(x => x.WymaganeAPI)
                .ToList();

            foreach (DodatkowePoleKoszyka field in requiredAdditionalFields)
            {
                // A required field with no symbol can never be matched, so it is reported by its
                // module id.
                if (string.IsNullOrEmpty(field.Symbol))
                {
                    throw new ImpossibleOperationException(field.IdModulu, "AdditionalFieldSymbol", $"Additional field id: {field.IdModulu} is required in API, but symbol is empty. Contact with EvroTec B2B please.");
                }

                // A null list fails on the first required field; when no fields are required, a
                // null list passes.
                if (additionalProperties == null || !additionalProperties.Exists(x => x.Key.Equals(field.Symbol, System.StringComparison.InvariantCultureIgnoreCase)))
                {
                    throw new ImpossibleOperationException(field.Symbol, "AdditionalFieldSymbol", "Additional field symbol: " + field.Symbol + " is required in API.");
                }
            }
        }

        /// <summary>
        /// Returns the non-exception messages produced by the basket layer for the batch. It throws
        /// on a bad quantity, an unknown product or unit, any warning when ErrorOnProductWarning is
        /// set, a product missing after the add, or a changed quantity when
        /// ErrorOnProductQuantityChange is set.
        /// </summary>
        public List<BasketProductStatementApi> AddBasketItems(KoszykBll basket, ApiProductKeyType productKeyType, List<Model.Api.Logic.BasketItemAddition> basketItemAdditions, ClientDto client, int jezykId, CreateBasketConfigApi basketConfig)
        {
            List<string> productKeys = basketItemAdditions.Select(x => x.Key).ToList();

            Dictionary<long, string> productIdsVsKeys = new Dictionary<long, string>();

            // Looks up the products for all keys at once, so each key in the loop is matched in
            // memory.
            var matchingProductsList = GetMatchingsProducts(productKeyType, productKeys, client);
            List<ParametryDodawaniaProduktuDoKoszyka> parameters = new List<ParametryDodawaniaProduktuDoKoszyka>();

            foreach (var basketItemAddition in basketItemAdditions)
            {
                // Zero or negative quantities stop the call. A bad item later in the list throws
                // after earlier items were resolved but before the batch is sent.
                basketItemAddition.Quantity.ExceptionIfPredicate(x => x <= 0, new DeficientObjectException(basketItemAddition.Key, productKeyType.ToString(), $"Quantity must be greater than 0. Given value: {basketItemAddition.Quantity}."));

                var matchingProductCrossList = GetMatchingProduct(productKeyType, basketItemAddition.Key, matchingProductsList);
                matchingProductCrossList.ExceptionIfNull(new ObjectNotFoundException(basketItemAddition.Key, productKeyType.ToString(), $"Product with given key: {basketItemAddition.Key} ({productKeyType.ToString()}) was not found - check if product exist."));

                var unitId = GetUnitId(basketItemAddition, matchingProductCrossList.Jednostki.ToArray());

                // 0 means no unit was requested, so the product's base unit is used.
                if (unitId == 0)
                {
                    unitId = matchingProductCrossList.JednostkaPodstawowa.JednostkaId;
                }

                var parameter = new ParametryDodawaniaProduktuDoKoszyka()
                {
                    IdProduktu = matchingProductCrossList.Id,
                    Ilosc = basketItemAddition.Quantity,
                    TypPozycji = TypPozycjiKoszyka.ProduktHandlowy,
                    IdJednostki = unitId,
                };

                parameters.Add(parameter);
                // Keeps the caller's key for each product id so that later errors name it. If two
                // additions resolve to the same product, the later key wins.
                productIdsVsKeys[matchingProductCrossList.Id] = basketItemAddition.Key;
            }

            // A null Odpowiedzi gives an empty list. Exception-typed messages are dropped and the
            // rest become statements.
            var statements = basketProvider.SprawdzIDodajProduktDoKoszyka(parameters.ToArray(), basket, PobierzKlienta(client), jezykId).Odpowiedzi?
                .Where(x => x.Typ != KomunikatRodzaj.Exception.ToString())
                .Select(x => new BasketProductStatementApi { Message = x.Tekst, Type = x.Typ }).ToList() ?? new List<BasketProductStatementApi>();

            // Runs after the provider call; any remaining statement fails the whole request, and
            // the statements are serialised into the message.
            if (basketConfig.ErrorOnProductWarning && statements.Any())
            {
                throw new ImpossibleOperationException("true", "ErrorOnProductWarning", "With this option error is returned cause of products warnings. You can change this option in request. Statements: " + statements.ToJson());
            }

            // Reloads the basket so the checks below see its state after adding. Only the local
            // reference is replaced.
            basket = basketProvider.GetBasket(PobierzKlienta(client), basket.Id);

            foreach (var productToAdd in parameters)
            {
                var basketItemProduct = basket.ProductsIdsVsQuantities.SingleOrDefault(x => x.Key == productToAdd.IdProduktu);

                // The default pair (Key 0, Value 0) means the product id is absent from the
                // reloaded basket.
                if (basketItemProduct.Equals(default(KeyValuePair<long, decimal>)))
                {
                    throw new ImpossibleOperationException(productIdsVsKeys[productToAdd.IdProduktu], "ProductKey", "Cannot add product with given key. It looks like product is not added to basket. Products in basket right now: " + basket.ProductsIdsVsQuantities.ToJson());
                }

                // For example, if 5 was requested and the basket reports 6, this throws when the
                // option is set; otherwise the difference is accepted.
                if (basketConfig.ErrorOnProductQuantityChange && productToAdd.Ilosc != basketItemProduct.Value)
                {
                    throw new ImpossibleOperationException(productIdsVsKeys[productToAdd.IdProduktu], "ProductKey", "Product with the given key has been added, but the quantity has changed. Error cause of ErrorOnProductQuantityChange request option ( you can change this in configuration ). It is just warning. " + $"Given value: {productToAdd.Ilosc}; Actual value: {basketItemProduct.Value}. ");
                }
            }

            return statements;
        }

        /// <summary>
        /// Builds a predicate for the key type and returns the single product that matches it. Id
        /// keys must parse as long; Barcode and Kod are compared as exact strings. With no match it
        /// returns null; when several products share the key, SingleOrDefault throws.
        /// </summary>
        private ProduktKlienta GetMatchingProduct(ApiProductKeyType productKeyType, string productKey, IList<ProduktKlienta> matchingProducts)
        {
            Expression<System.Func<ProduktKlienta, bool>> matchingProduct = null;

            switch (productKeyType)
            {
                case ApiProductKeyType.Id:
                    // long.Parse runs inside the lambda, once for each product tested.
                    matchingProduct = x => x.Id == long.Parse(productKey);
                    break;
                case ApiProductKeyType.Barcode:
                    matchingProduct = x => x.KodKreskowy == productKey;
                    break;
                case ApiProductKeyType.Kod:
                    matchingProduct = x => x.Kod == productKey;
                    break;
            }

            return matchingProducts.SingleOrDefault(matchingProduct.Compile());
        }

        /// <summary>
        /// A null id means no delivery was chosen, so nothing is checked. Otherwise the id must be
        /// one of basket.Deliveries, and the error lists the available ids, e.g. "3, 7".
        /// </summary>
        public void CheckDeliveryAvailable(KoszykBll basket, long? deliveryId)
        {
            if (deliveryId == null)
            {
                return;
            }
            basket.Deliveries.SingleOrDefault(x => x.Id == deliveryId)
               .ExceptionIfNull(new ObjectNotFoundException(deliveryId.ToString(), "DeliveryId", "Delivery with given id is not available. Available deliveries ids: " + string.Join(", ", basket.Deliveries.Select(x => x.Id))));
        }

        /// <summary>
        /// Same rule as for deliveries, applied to basket.Payments.
        /// </summary>
        public void CheckPaymentAvailable(KoszykBll basket, long? paymentId)
        {
            if (paymentId == null)
            {
                return;
            }
            basket.Payments.SingleOrDefault(x => x.Id == paymentId)
               .ExceptionIfNull(new ObjectNotFoundException(paymentId.ToString(), "PaymentId", "Payment with given id is not available. Available payments ids: " + string.Join(", ", basket.Payments.Select(x => x.Id))));
        }

        /// <summary>
        /// Each key is matched against items already in the basket, not against the product
        /// catalogue.
        /// </summary>
        public void RemoveBasketItems(KoszykBll basket, ApiProductKeyType productKeyType, List<string> basketItemsKeys, ClientDto client)
        {
            var basketItemsIds = new List<long>();

            foreach (var basketItemKey in basketItemsKeys)
            {
                System.Func<KoszykPozycje, bool> productPredicate = null;

                switch (productKeyType)
                {
                    case ApiProductKeyType.Id:
                        // Id keys compare ProduktBazowyId, while Barcode and Kod keys go through
                        // the item's Produkt.
                        productPredicate = x => x.ProduktBazowyId == long.Parse(basketItemKey);
                        break;
                    case ApiProductKeyType.Barcode:
                        productPredicate = x => x.Produkt.KodKreskowy == basketItemKey;
                        break;
                    case ApiProductKeyType.Kod:
                        productPredicate = x => x.Produkt.Kod == basketItemKey;
                        break;
                }

                // Two basket items matching one key make SingleOrDefault throw.
                var basketItemProduct = basket.BasketItems.SingleOrDefault(productPredicate);
                basketItemProduct.ExceptionIfNull(new ObjectNotFoundException(basketItemKey, productKeyType.ToString(), "Product with given key was not found."));
                basketItemsIds.Add(basketItemProduct.Id);
            }

            // Runs only after every key has resolved, so a single unknown key stops the whole
            // removal.
            _basketItemProvider.DeleteBasketItems(basketItemsIds);
        }

        /// <summary>
        /// Returns 0 when no unit is given, and the caller then falls back to the base unit. A
        /// numeric string such as "12" matches JednostkaId 12; any other string, such as "szt",
        /// must equal a unit's Nazwa exactly.
        /// </summary>
        private long GetUnitId(Model.Api.Logic.BasketItemAddition basketItemAddition, UnitWithConvertionDto[] productUnits)
        {
            long parsedUnitId;
            long unitId = 0;

            if (basketItemAddition.UnitId.IsNullOrEmpty())
            {
                return unitId;
            }

            if (long.TryParse(basketItemAddition.UnitId, out parsedUnitId))
            {
                unitId = SelectUnitId(basketItemAddition, productUnits, x => x.JednostkaId == parsedUnitId);
            }
            else
            {
                unitId = SelectUnitId(basketItemAddition, productUnits, x => x.Nazwa == basketItemAddition.UnitId);
            }

            if (unitId == 0)
            {
                throw new ImpossibleOperationException(basketItemAddition.UnitId, "UnitId", "Product with given key: " + basketItemAddition.Key + " does not have unit with id: " + basketItemAddition.UnitId + ". Units of this product: " + productUnits.Select(x => x.Nazwa).ToCSV());
            }

            return unitId;
        }

        /// <summary>
        /// A missing unit is passed to ExceptionIfNull with an error naming the product key. Two
        /// units matching the predicate make SingleOrDefault throw.
        /// </summary>
        private long SelectUnitId(Model.Api.Logic.BasketItemAddition basketItemAddition, UnitWithConvertionDto[] productUnits, System.Func<UnitWithConvertionDto, bool> singleUnitSelectionPredicate)
        {
            var selectedUnit = productUnits.SingleOrDefault(singleUnitSelectionPredicate);
            selectedUnit.ExceptionIfNull(new ImpossibleOperationException(basketItemAddition.Key, "Key", "This product does not have unit with id: " + basketItemAddition.UnitId));

            return selectedUnit.JednostkaId;
        }
    }
}
