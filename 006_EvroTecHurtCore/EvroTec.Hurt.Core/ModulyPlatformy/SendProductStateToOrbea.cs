/*
 * Gathers active products that carry a chosen characteristic and have an EAN, attaches each
 * product's stock quantity, renders them into a stock-transmit XML request and POSTs it to an
 * external endpoint, then logs the response body. WykonajIZwrocKomunikaty drives the flow. It
 * validates the settings, loads products and stock inside one repository scope, and stops with an
 * info message when nothing was found. Otherwise it logs a CSV preview, builds the XML and sends
 * it. The login and password from the module settings are XML-escaped into the request header, and
 * each product becomes one line element.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using EvroTec.Hurt.Core.BLL.RegulyKoszyka.KlasyBazowe;
using EvroTec.Hurt.Core.Contracts.Factories;
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web;
using RestSharp;
using EvroTec.Hurt.Model.Extensions;

namespace EvroTec.Hurt.Core.ModulyPlatformy
{

    [FriendlyName(FriendlyName = "Wysyłanie stanów produktów do ORBEA")]
    public class SendProductStateToOrbea : ModulPlatformy, IWykonajModulZKomunikatami
    {
        private const string Orbea = "ORBEA";
        /// <summary>
        /// The endpoint is read from app settings on every access, and the built-in address is used
        /// when the key is absent.
        /// </summary>
        private string Url => System.Configuration.ConfigurationManager.AppSettings["OrbeaUrl"] ?? "https://api.orbea.veloconnect.io/";
        /// <summary>
        /// #IdDealer, #PasswordDealer and #ProductStateXmlData are plain-text markers that
        /// CreateXmlProductStateString fills in with string.Replace. The rest of the header is sent
        /// as written.
        /// </summary>
        private const string ProtuctStateXmlTemplateString = @"<?xml version=""1.0"" encoding=""iso-8859-1"" ?>
            <StockTransmitB2BRequest
                    xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance""
                    xmlns:xsd=""http://www.w3.org/2001/XMLSchema""
                    xmlns=""urn:veloconnect:stock-B2B-1.4"">
                    <BuyersID xmlns=""urn:veloconnect:transaction-1.0"">#IdDealer</BuyersID>
                    <Credential
                        xmlns=""urn:veloconnect:transaction-1.0"">
                        <Password>#PasswordDealer</Password>
                    </Credential>
                    <CreateDate>2023-04-19T12:33:12.4771701+02:00</CreateDate>
                    <Frequence>Complete</Frequence>
                    #ProductStateXmlData
            </StockTransmitB2BRequest>";

        private readonly IRepoFactory _repoFactory;

        [FriendlyName("Login")]
        [WidoczneListaAdmin]
        [Required]
        public string Login { get; set; }

        [FriendlyName("Hasło")]
        [WidoczneListaAdmin]
        [Required]
        public string Password { get; set; }

        [FriendlyName("Produkty z jaką cechą wysylać do ORBEA")]
        [WidoczneListaAdmin]
        [PobieranieSlownika_ZBazyDanych(typeof(Cecha))]
        [Required]
        public long CharacteristicId { get; set; }

        /// <summary>
        /// Passed unchanged to the stock lookup as its warehouse restriction.
        /// </summary>
        [FriendlyName("Z jakiego magazynu pobierać stany. Jesli nie wybrane - pobieramy wszystkie magazyny")]
        [WidoczneListaAdmin]
        [PobieranieSlownika_ZBazyDanych(typeof(Magazyn))]
        public int[] WarehousesIds { get; set; }


        public SendProductStateToOrbea(IRepoFactory repoFactory)
        {
            _repoFactory = repoFactory;
        }


        public override KomunikatyLog WykonajIZwrocKomunikaty()
        {
            // Throws ArgumentException instead of returning a log, so a misconfigured module fails
            // before it touches the repository or the network.
            ValidateModuleConfig();

            var productStateDtos = GetProductStateData();

            KomunikatyLog log = new KomunikatyLog();

            if (productStateDtos.IsNullOrEmpty())
            {
                log.Info($"Brak stanów produtku pobranych z repo do wysłania przez Modul {nameof(Orbea)}. Zmienna {nameof(productStateDtos)}");
                return log;
            }


            //Logujemy maximum 10 rekordów, kilkaset logów jest zbyt użyteczne tak samo jak kilkanaście się ładuje za długo
            string csv = productStateDtos.ToCSV(10);
            // The count logged is the full array length, not the size of the preview. For example,
            // 250 products yield a short CSV and "rozmiarze 250".
            log.Info($"10 pierwszych produktów do wysłania: {csv} z kolekcji o rozmiarze {productStateDtos.Length}");

            var xmlData = CreateXmlProductStateString(productStateDtos);

            return SendProductStates(log, xmlData);
        }

        private ProductWarehouseStateDto[] GetProductStateData()
        {
            ProductWarehouseStateDto[] productStateDtos;
            using (var repo = _repoFactory.GetRepo())
            {
                // A product must have the configured characteristic, be active and have an EAN.
                // The total-count out value is discarded.
                var productsDtos = repo.Product.GetProducts(filter =>
                {
                    filter.CechyMustHaveAny(CharacteristicId);
                    filter.OnlyActive();
                    filter.WithEan();
                }, null, out _);

                // Only Id, Ean and Symbol are copied here. QuantityAvailable is filled after the
                // stock lookup below.
                productStateDtos = productsDtos.Select(x => new ProductWarehouseStateDto
                {
                    ProductId = x.Id,
                    Ean = x.Ean,
                    ProducerProductCode = x.Symbol
                }).ToArray();





                var productsIds = productStateDtos.Select(x => x.ProductId).ToArray();
                // One stock query for all collected ids returns a dictionary keyed by product id,
                // so no per-product call is made.
                var productsWarehousesStateDict = repo.Product.GetProductsStock(filter =>
                {
                    filter.ProductsIdsEquals(productsIds);
                }, out _, WarehousesIds);


                foreach (var productStateDto in productStateDtos)
                {
                    // A product missing from the stock dictionary gets 0, which
                    // GetAvailabilityStateName maps to NotAvailable. Every selected product is
                    // therefore still sent.
                    if (productsWarehousesStateDict.TryGetValue(productStateDto.ProductId, out double stateDataDict))
                        productStateDto.QuantityAvailable = stateDataDict;
                    else
                        productStateDto.QuantityAvailable = 0;
                }
            }

            return productStateDtos;
        }

        private void ValidateModuleConfig()
        {
            if (CharacteristicId == 0)
            {
                throw new ArgumentException("Pole CharacteristicId jest wymagane.");
            }
            if (string.IsNullOrWhiteSpace(Login))
            {
                throw new ArgumentException("Pole Login jest wymagane");
            }
            if (string.IsNullOrWhiteSpace(Password))
            {
                throw new ArgumentException("Pole Password jest wymagane.");
            }
        }

        /// <summary>
        /// Builds one StockTransmitB2BLine per product, with the EAN as the seller id and the
        /// Symbol as the buyer id. Both are escaped with SecurityElement.Escape so characters such
        /// as &amp; or &lt; cannot break the XML. The method then joins the lines, one per text
        /// line, and substitutes the escaped credentials and the joined block into the template.
        /// </summary>
        private string CreateXmlProductStateString(IEnumerable<ProductWarehouseStateDto> productStateDtos)
        {
            var productStatesStrings = productStateDtos.Select(x => $@"<StockTransmitB2BLine>
                    <SellersItemIdentification
                        xmlns=""urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-1.0"">
                    <ID>{System.Security.SecurityElement.Escape(x.Ean)}</ID>
                    </SellersItemIdentification>
                    <BuyersItemIdentification
                        xmlns=""urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-1.0"">
                        <ID>{System.Security.SecurityElement.Escape(x.ProducerProductCode)}</ID>
                    </BuyersItemIdentification>
                    <Quantity 
                        quantityUnitCode=""EA""
                        xmlns=""urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-1.0"">{x.QuantityAvailable}</Quantity>
                    <Availability>{GetAvailabilityStateName(x.QuantityAvailable)}</Availability>
                </StockTransmitB2BLine>");

            var stringBuilder = new StringBuilder();
            foreach (var productWhStateString in productStatesStrings)
            {
                stringBuilder.AppendLine(productWhStateString);
            }
            var xmlString = ProtuctStateXmlTemplateString
                .Replace("#IdDealer", System.Security.SecurityElement.Escape(Login))
                .Replace("#PasswordDealer", System.Security.SecurityElement.Escape(Password))
                .Replace("#ProductStateXmlData", stringBuilder.ToString());
            return xmlString;
        }

        /// <summary>
        /// Anything below 1, including 0, fractions such as 0.5 and negatives, is NotAvailable.
        /// Exactly 1 is LimitedAvailable. Values above 1, such as 1.5 or 20, are Available.
        /// </summary>
        private string GetAvailabilityStateName(double quantity)
        {
            if (quantity >= 1)
            {
                if (quantity == 1) return "LimitedAvailable";
                return "Available";
            }

            return "NotAvailable";
        }

        /// <summary>
        /// Sends the XML as the raw POST body with a 100000 ms timeout. The response bytes are
        /// decoded as UTF-8 and written to the log, which is the only record this module keeps of
        /// how the call went.
        /// </summary>
        private KomunikatyLog SendProductStates(KomunikatyLog log, string xmlData)
        {
            var options = new RestClientOptions(Url) { Timeout = 100000 };
            var client = new RestClient(options);
            var request = new RestRequest();
            request.AddParameter("application/xml", xmlData, ParameterType.RequestBody);
            var responseBody = client.Execute(request, Method.Post);
            var str = (Encoding.UTF8.GetString(responseBody.RawBytes));
            log.Info(str);
            return log;
        }



        /// <summary>
        /// Carries one product's identifiers and stock quantity from GetProductStateData into the
        /// XML builder.
        /// </summary>
        public class ProductWarehouseStateDto
        {
            public long ProductId { get; set; }
            public string Ean { get; set; }
            public string ProducerProductCode { get; set; }

            public double QuantityAvailable { get; set; }
        }
    }


}
