using EvroTec.Hurt.Api.Admin;
using EvroTec.Hurt.Api.SdkModel;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Api.SdkModel.Attribute;
using EvroTec.Hurt.Api.SdkModel.Client;
using EvroTec.Hurt.Api.SdkModel.Currency;
using EvroTec.Hurt.Api.SdkModel.Discount;
using EvroTec.Hurt.Api.SdkModel.Document;
using EvroTec.Hurt.Api.SdkModel.DocumentFile;
using EvroTec.Hurt.Api.SdkModel.Feature;
using EvroTec.Hurt.Api.SdkModel.File;
using EvroTec.Hurt.Api.SdkModel.Parsy;
using EvroTec.Hurt.Api.SdkModel.Price;
using EvroTec.Hurt.Api.SdkModel.Product;
using EvroTec.Hurt.Api.SdkModel.SdkEnum;
using EvroTec.Hurt.Api.SdkModel.Sync.Client;
using EvroTec.Hurt.Api.SdkModel.Sync.File;
using EvroTec.Hurt.Api.SdkModel.Sync.FlatPrice;
using EvroTec.Hurt.Api.SdkModel.Synchronization.Logs;
using EvroTec.Hurt.Api.SdkModel.Synchronization.Modules;
using EvroTec.Hurt.Api.SdkModel.Unit;
using EvroTec.Hurt.Api.SdkModel.Warehouse;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace EvroTec.Hurt.Tests.Sdk
{
    /// <summary>
    /// One job per service of IEvrotecApiAdmin: write through EvrotecApiAdmin to the stand-in and read the result back.
    /// </summary>
    public class EvrotecApiAdminServiceTests : IClassFixture<SdkStandIn>
    {
        private readonly SdkStandIn _standIn;

        public EvrotecApiAdminServiceTests(SdkStandIn standIn)
        {
            _standIn = standIn;
        }

        /// <summary>
        /// Every key of Jobs becomes one theory case named after its service. Jobs is declared
        /// below, but static initializers have run before this property is read.
        /// </summary>
        public static IEnumerable<object[]> Services => Jobs.Keys.Select(x => new object[] { x });

        [Theory]
        [MemberData(nameof(Services))]
        public void Service_stores_and_reads_back_through_the_stand_in(string service)
        {
            Jobs[service](_standIn.NewApi(), _standIn);
        }

        /// <summary>
        /// Keys are the service names shown as theory cases; each lambda holds all the calls and
        /// asserts for its service.
        /// </summary>
        private static readonly Dictionary<string, Action<IEvrotecApiAdmin, SdkStandIn>> Jobs = new Dictionary<string, Action<IEvrotecApiAdmin, SdkStandIn>>
        {
            ["Address"] = (api, s) =>
            {
                // Addresses are added without ids, so the id used for the delete is taken from
                // Get. The last check expects FullStreet composed from street, home number and
                // local number.
                api.Address.Add(new List<AddressDto> { new AddressDto { Name = "Biuro", Street = "Polna", HomeNumber = "1", LocalNumber = "4" }, new AddressDto { Name = "Magazyn" } });
                var stored = api.Address.Get();
                stored[0].City = "Krakow";
                api.Address.Update(new List<AddressDto> { stored[0] });
                api.Address.Delete(new HashSet<long> { stored[1].Id });
                var left = Assert.Single(api.Address.Get());
                Assert.Equal(("Krakow", "Polna 1/4"), (left.City, left.FullStreet));
            },
            ["ClientAddress"] = (api, s) =>
            {
                // Client-address links have no id of their own: the delete names the pair ClientId
                // 1 and AddressId 10, leaving the link to 11.
                api.ClientAddress.AddClientAddress(new List<ClientAddressApi> { new ClientAddressApi { ClientId = 1, AddressId = 10 }, new ClientAddressApi { ClientId = 1, AddressId = 11 } });
                api.ClientAddress.DeleteClientAddress(new List<ClientAddressApi> { new ClientAddressApi { ClientId = 1, AddressId = 10 } });
                Assert.Equal(11, Assert.Single(api.ClientAddress.GetClientAddresses()).AddressId);
            },
            ["BlockedAddress"] = (api, s) =>
            {
                // Same pair-keyed pattern for blocked addresses; removing the link to 21 leaves
                // 20.
                api.BlockedAddress.AddBlockedAddress(new List<BlockedAddressApi> { new BlockedAddressApi { ClientId = 2, AddressId = 20 }, new BlockedAddressApi { ClientId = 2, AddressId = 21 } });
                api.BlockedAddress.DeleteBlockedAddress(new List<BlockedAddressApi> { new BlockedAddressApi { ClientId = 2, AddressId = 21 } });
                Assert.Equal(20, Assert.Single(api.BlockedAddress.GetBlockedAddresses()).AddressId);
            },
            ["Attribute"] = (api, s) =>
            {
                // The second constructor argument is the key that Get returns. The update under
                // key 3 renames Kolor to Barwa, and key 4 is the one deleted.
                api.Attribute.Add(new List<AttributeApi> { new AttributeApi("Kolor", 3), new AttributeApi("Rozmiar", 4) });
                api.Attribute.Update(new List<AttributeApi> { new AttributeApi("Barwa", 3) });
                api.Attribute.Delete(new HashSet<long> { 4 });
                Assert.Equal("Barwa", api.Attribute.Get().Single(x => x.Key == 3).Value.Nazwa);
            },
            ["Feature"] = (api, s) =>
            {
                // FeatureApi takes the feature id, the attribute id and the name: feature 1
                // belongs to attribute 3, and Get(true) is keyed by feature id.
                api.Feature.Add(new List<FeatureApi> { new FeatureApi(1, 3, "Czerwony"), new FeatureApi(2, 4, "XL") });
                api.Feature.Update(new List<FeatureApi> { new FeatureApi(1, 3, "Czerwien") });
                Assert.Equal("Czerwien", Assert.Single(api.Feature.GetFeaturesForAttribute(3)).Value.Nazwa);
                api.Feature.Delete(new HashSet<long> { 1, 2 });
                Assert.False(api.Feature.Get(true).ContainsKey(1));
            },
            ["ProductFeature"] = (api, s) =>
            {
                // Feature 101 sits under attribute 50. The link to 999 points at no added feature
                // and is not returned for attribute 50; after it is deleted only the link to 101
                // remains.
                api.Feature.Add(new List<FeatureApi> { new FeatureApi(101, 50, "Bawelna") });
                api.ProductFeature.Add(new List<ProductFeatureApi> { new ProductFeatureApi(10, 101), new ProductFeatureApi(11, 999) });
                Assert.Equal(10, Assert.Single(api.ProductFeature.GetFeaturesForGivenAttribute(50)).ProduktId);
                api.ProductFeature.Delete(new List<ProductFeatureApi> { new ProductFeatureApi(11, 999) });
                Assert.Equal(101, Assert.Single(api.ProductFeature.Get(true)).CechaId);
            },
            ["Client"] = (api, s) =>
            {
                // An employee (PracownikSync) goes in the same list as a client, and GetEmployees
                // returns only it. After it is deleted, GetIds and Get hold client 1 alone, with
                // its updated name.
                api.Client.Add(new List<ClientApi> { new ClientApi(1) { Nazwa = "Hurtownia" }, new PracownikSync { Id = 2, Nazwa = "Handlowiec" } });
                api.Client.Update(new List<ClientApi> { new ClientApi(1) { Nazwa = "Hurtownia Sp. z o.o." } });
                Assert.Equal("Handlowiec", Assert.Single(api.Client.GetEmployees()).Nazwa);
                api.Client.Delete(new List<long> { 2 });
                Assert.Equal(new List<long> { 1 }, api.Client.GetIds());
                Assert.Equal("Hurtownia Sp. z o.o.", Assert.Single(api.Client.Get()).Nazwa);
            },
            ["ClientRegistration"] = (api, s) =>
            {
                // Nothing is pending at first. One update with registration 5 makes it pending and
                // turns the sync check true.
                Assert.False(api.ClientRegistration.CheckForNewRegistrationsToSync());
                api.ClientRegistration.UpdateClientRegistrations(new ClientRegistrationApi { Id = 5 });
                Assert.Equal(5, Assert.Single(api.ClientRegistration.GetPendingClientRegistrations()).Id);
                Assert.True(api.ClientRegistration.CheckForNewRegistrationsToSync());
            },
            ["Country"] = (api, s) =>
            {
                // Adds two countries, renames id 2 and deletes id 1, leaving only the renamed one.
                api.Country.Dodaj(new List<CountryDto> { new CountryDto("PL", "Polska") { Id = 1 }, new CountryDto("DE", "Niemcy") { Id = 2 } });
                api.Country.Aktualizuj(new List<CountryDto> { new CountryDto("DE", "Deutschland") { Id = 2 } });
                api.Country.Usun(new HashSet<long> { 1 });
                Assert.Equal("Deutschland", Assert.Single(api.Country.Pobierz()).Name);
            },
            ["Region"] = (api, s) =>
            {
                // The update of region 2 also sets Visible; deleting 1 leaves the renamed region.
                api.Region.Dodaj(new List<RegionDto> { new RegionDto { Id = 1, Name = "Mazowieckie", CountryId = 1 }, new RegionDto { Id = 2, Name = "Slaskie", CountryId = 1 } });
                api.Region.Aktualizuj(new List<RegionDto> { new RegionDto { Id = 2, Name = "Slask", CountryId = 1, Visible = true } });
                api.Region.Usun(new HashSet<long> { 1 });
                Assert.Equal("Slask", Assert.Single(api.Region.Pobierz()).Name);
            },
            ["Currency"] = (api, s) =>
            {
                // Pobierz returns a map, so the survivor's rate is read from Value: EUR goes from
                // 4.3 to 4.25 once PLN is removed.
                api.Currency.Dodaj(new List<CurrencyApi> { new CurrencyApi("PLN") { Id = 1 }, new CurrencyApi("EUR") { Id = 2, ExchangeRate = 4.3m } });
                api.Currency.Aktualizuj(new List<CurrencyApi> { new CurrencyApi("EUR") { Id = 2, ExchangeRate = 4.25m } });
                api.Currency.Usun(new HashSet<long> { 1 });
                Assert.Equal(4.25m, Assert.Single(api.Currency.Pobierz()).Value.ExchangeRate);
            },
            ["Unit"] = (api, s) =>
            {
                // UnitApi takes an id and a name. Unit 2 is renamed and marked non-integer, and
                // unit 1 is removed.
                api.Unit.Add(new List<UnitApi> { new UnitApi(1, "szt."), new UnitApi(2, "kg") });
                api.Unit.Update(new List<UnitApi> { new UnitApi(2, "kilogram") { Calkowitoliczbowa = false } });
                api.Unit.Remove(new HashSet<long> { 1 });
                Assert.Equal("kilogram", Assert.Single(api.Unit.Get()).Nazwa);
            },
            ["Warehouse"] = (api, s) =>
            {
                // Warehouse 1's symbol MG+MG2 is expected back from PobierzSymboleMagazynow as two
                // symbols. SKLEP, with ImportowacZErp false, is expected to be absent.
                api.Warehouse.Dodaj(new List<WarehouseApi> { new WarehouseApi { Id = 1, Symbol = "MG+MG2" }, new WarehouseApi { Id = 2, Symbol = "SKLEP", ImportowacZErp = false } });
                Assert.Equal(new[] { "MG", "MG2" }, api.Warehouse.PobierzSymboleMagazynow());
                api.Warehouse.Aktualizuj(new List<WarehouseApi> { new WarehouseApi { Id = 1, Symbol = "MG" } });
                // Warehouse ids are ints here, unlike the long ids of most other services.
                api.Warehouse.Usun(new HashSet<int> { 2 });
                Assert.Equal("MG", Assert.Single(api.Warehouse.Pobierz()).Symbol);
            },
            ["Discount"] = (api, s) =>
            {
                // Discount 2 is added with no value. Wartosc is nullable, so the survivor's value
                // is read through .Value after the update from 5 to 7.
                api.Discount.DodajRabaty(new List<DiscountApi> { new DiscountApi { Id = 1, TypWartosci = RabatSposob.Procentowy, Wartosc = 5 }, new DiscountApi { Id = 2 } });
                api.Discount.AktualizujRabaty(new List<DiscountApi> { new DiscountApi { Id = 1, TypWartosci = RabatSposob.Procentowy, Wartosc = 7 } });
                api.Discount.UsunRabaty(new HashSet<long> { 2 });
                var discount = Assert.Single(api.Discount.PobierzRabaty());
                Assert.Equal((RabatSposob.Procentowy, 7m), (discount.TypWartosci, discount.Wartosc.Value));
            },
            ["FlatPrice"] = (api, s) =>
            {
                // The exact price 9.991 is expected back as CenaNetto 9.99. The prices to delete
                // are those read for client 8, so only client 7's remains.
                api.FlatPrice.DodajCenyWyliczonePrzezERP(new List<FlatPriceSync> { new FlatPriceSync(new FlatPriceApi { KlientId = 7, ProduktId = 1, CenaNettoDokladna = 9.991m }), new FlatPriceSync(new FlatPriceApi { KlientId = 8, ProduktId = 1, CenaNettoDokladna = 8m }) });
                Assert.Equal(9.99m, Assert.Single(api.FlatPrice.PobierzCenyKlientow(7)).CenaNetto);
                api.FlatPrice.UsunCenyWyliczonePrzezERP(api.FlatPrice.PobierzCenyKlientow(8));
                Assert.Equal(7, Assert.Single(api.FlatPrice.PobierzCenyWyliczonePrzezERP()).KlientId);
            },
            ["PriceLevel"] = (api, s) =>
            {
                // Update is given level 3, which was never added, and Get is expected to list it
                // after 2, so update stores ids it has not seen.
                api.PriceLevel.Add(new List<PriceLevelApi> { new PriceLevelApi { Id = 1 }, new PriceLevelApi { Id = 2 } });
                api.PriceLevel.Update(new List<PriceLevelApi> { new PriceLevelApi { Id = 3 } });
                api.PriceLevel.Delete(new HashSet<int> { 1 });
                Assert.Equal(new[] { 2, 3 }, api.PriceLevel.Get().Select(x => x.Id));
            },
            ["Document"] = (api, s) =>
            {
                // Order 2 is updated to hash 23 and marked paid. Its relation to order 1 is read
                // and then deleted by passing the read list back. After order 1 is deleted, the
                // hash list holds order 2 alone, of kind Zamowienie.
                api.Document.WyslijZamowieniaDoDodania(new List<OrderApi> { new OrderApi { Id = 1, DocumentHash = 11 }, new OrderApi { Id = 2, DocumentHash = 22 } });
                api.Document.WyslijZamowieniaDoAktualizacji(new List<OrderApi> { new OrderApi { Id = 2, DocumentHash = 23, Zaplacono = true } });
                api.Document.AktualizujDokumentyPowiazane(new List<DocumentRelationApi> { new DocumentRelationApi { IdDokumentu = 1, IdPowiazanego = 2, Numer = "FV 1/2024" } });
                Assert.Equal(2, Assert.Single(api.Document.PobierzDokumentyPowiazane()).IdPowiazanego);
                api.Document.UsunDokumentyPowiazane(api.Document.PobierzDokumentyPowiazane());
                api.Document.UsunDokumenty(new HashSet<long> { 1 });
                var hash = Assert.Single(api.Document.PobierzHasheDokumentow());
                Assert.Equal((2L, 23L, true, RodzajDokumentuApi.Zamowienie), (hash.Id, hash.Hash, hash.Zaplacono, hash.Rodzaj));
                Assert.Empty(api.Document.PobierzDokumentyPowiazane());
            },
            ["DocumentFile"] = (api, s) =>
            {
                // The invoice file is sent as Base64 and is expected among invoices to print under
                // its document name.
                api.DocumentFile.AddInvoicesFiles(new List<DocumentFileApi> { new DocumentFileApi { DocumentId = 1, DocumentName = "FV 1/2024", FileDataBase64 = "JVBERg==" } });
                Assert.Equal("FV 1/2024", Assert.Single(api.DocumentFile.GetInvoicesToPrint()).DocumentName);
            },
            ["File"] = (api, s) =>
            {
                // AddFiles returns the stored file with its id, and GetFilesFromCatalog maps file
                // names in that catalog to ids.
                var added = Assert.Single(api.File.AddFiles(new List<FileApi> { new FileApi { FileName = "a.png", Path = "img" } }));
                Assert.Equal(added.Id, api.File.GetFilesFromCatalog("img")["a.png"]);
                Assert.Equal(4096, api.File.GetMaxFileSize());
                // AddLargeFile reads the local file from Path and LocalName. Its five bytes give
                // Size 5, and the extension comes from FileName, not from the temporary name. The
                // local copy is removed right after the upload.
                var localFile = Path.GetTempFileName();
                System.IO.File.WriteAllText(localFile, "12345");
                var large = api.File.AddLargeFile(new FileSyncDto { FileName = "b.pdf", Path = Path.GetDirectoryName(localFile), LocalName = Path.GetFileName(localFile) });
                System.IO.File.Delete(localFile);
                Assert.Equal(("b.pdf", 5, ".pdf"), (large.FileName, large.Size, large.OriginalExtension));
                // Deleting an existing id together with the unknown 999 returns a single error,
                // for 999, with code ObjectNotFound.
                var errors = api.File.DeleteFilesFromDb(new List<int> { added.Id, 999 });
                Assert.Equal(("999", "ObjectNotFound"), (Assert.Single(errors).ContextId, errors[0].ErrorCode));
                // The large file is removed by its stored path plus name; after that, no file is
                // left.
                api.File.DeleteFilesFromDisc(new List<string> { large.Path + "/" + large.FileName });
                Assert.Empty(api.File.Get());
            },
            ["ProductFile"] = (api, s) =>
            {
                // Product files are keyed by product and file id; deleting the pair 1/6 leaves
                // file 5.
                api.ProductFile.Add(new List<ProductFileApi> { new ProductFileApi { ProductId = 1, FileId = 5, Main = true }, new ProductFileApi { ProductId = 1, FileId = 6 } });
                api.ProductFile.Delete(new List<ProductFileApi> { new ProductFileApi { ProductId = 1, FileId = 6 } });
                Assert.Equal(5, Assert.Single(api.ProductFile.Get()).FileId);
            },
            ["NewsletterCampaign"] = (api, s) =>
            {
                // The service has no read method, so the sent value is read back from the same
                // route through a raw executor.
                api.NewsletterCampaign.SendNewsletterCampaignEmails(50);
                Assert.Equal(new[] { 50 }, s.NewExecutor().Get<int>("api3/newsletterCampaign/send").Items);
            },
            ["Order"] = (api, s) =>
            {
                Assert.Equal("ZAM/1/2024", Assert.Single(api.Order.PobierzZamowieniaDoImportu()).B2BNumber);
                api.Order.UstawStatusZamowienia(new Dictionary<long, long> { { 10, 2 } });
                api.Order.UstawBladZamowienia(new Dictionary<long, string> { { 10, "Brak towaru" } });
                api.Order.StworzZamowieniaCykliczne();
                Assert.Equal(new KeyValuePair<long, long>(10, 2), Assert.Single(s.NewExecutor().Get<KeyValuePair<long, long>>("api3/syncOrder/status").Items));
                Assert.Equal("Brak towaru", Assert.Single(s.NewExecutor().Get<KeyValuePair<long, string>>("api3/syncOrder/error").Items).Value);
                Assert.Contains("POST api3/syncOrder/CreateCyclicOrder", s.Server.Requests);
            },
            ["Parsy"] = (api, s) =>
            {
                // GetParsy is indexed by 1 and then by parser type. The single client parser found
                // there gets its ERP field list replaced and read back.
                var parsy = Assert.Single(api.Parsy.GetParsy()[1][ParsyType.KlientParser]);
                parsy.ErpFieldNames = new[] { "Nazwa2" };
                api.Parsy.UpdateParsy(parsy);
                Assert.Equal("Nazwa2", Assert.Single(api.Parsy.GetParsy()[1][ParsyType.KlientParser]).ErpFieldNames.Single());
                // Options for TowarParser are created with one value and updated to two;
                // KlientParser has no options and yields null.
                api.Parsy.CreateParsyOptions(new ParsyOptionsApi { ParsyType = ParsyType.TowarParser, AvailableValues = new[] { "Opis1" } });
                api.Parsy.UpdateParsyOptions(new ParsyOptionsApi { ParsyType = ParsyType.TowarParser, AvailableValues = new[] { "Opis1", "Opis2" } });
                Assert.Equal(2, api.Parsy.GetParsyOptions(ParsyType.TowarParser).AvailableValues.Length);
                Assert.Null(api.Parsy.GetParsyOptions(ParsyType.KlientParser));
            },
            ["ProductCategory"] = (api, s) =>
            {
                // Categories are created through Update, with no add call; deleting 2 leaves
                // Narzedzia.
                api.ProductCategory.Update(new List<ProductCategoryApi> { new ProductCategoryApi { Id = 1, Nazwa = "Narzedzia" }, new ProductCategoryApi { Id = 2, Nazwa = "Farby" } });
                api.ProductCategory.Delete(new HashSet<long> { 2 });
                Assert.Equal("Narzedzia", Assert.Single(api.ProductCategory.Get()).Value.Nazwa);
            },
            ["ProductCategoryConnector"] = (api, s) =>
            {
                // Deleting the pair (2, 1) leaves the pair (1, 1).
                api.ProductCategoryConnector.Update(new List<ProductCategoryConnectorApi> { new ProductCategoryConnectorApi(1, 1), new ProductCategoryConnectorApi(2, 1) });
                api.ProductCategoryConnector.Delete(new List<ProductCategoryConnectorApi> { new ProductCategoryConnectorApi(2, 1) });
                Assert.Equal(1, Assert.Single(api.ProductCategoryConnector.Get()).ProduktId);
            },
            ["ProductCategoryGroup"] = (api, s) => Assert.Equal("Grupa", Assert.Single(api.ProductCategoryGroup.GetProductCategoryGroups()).Name),
            ["ProductVisibility"] = (api, s) =>
            {
                // Visibility 2 is created with only an id. Get returns a map whose remaining entry
                // carries client 5.
                api.ProductVisibility.Create(new List<ProductVisibilityApi> { new ProductVisibilityApi { Id = 1, ClientId = 5, ShowProducts = true }, new ProductVisibilityApi { Id = 2 } });
                api.ProductVisibility.Delete(new HashSet<long> { 2 });
                Assert.Equal(5, Assert.Single(api.ProductVisibility.Get()).Value.ClientId);
            },
            ["ProductUnit"] = (api, s) =>
            {
                // Product 1 gets units 1 and 2. Remove is given a value equal to the second,
                // leaving unit 1.
                api.ProductUnit.Add(new List<ProductUnitApi> { new ProductUnitApi(1, 1, true), new ProductUnitApi(1, 2, false, 10) });
                api.ProductUnit.Remove(new List<ProductUnitApi> { new ProductUnitApi(1, 2, false, 10) });
                Assert.Equal(1, Assert.Single(api.ProductUnit.Get()).JednostkaId);
            },
            ["ProductLOT"] = (api, s) =>
            {
                // Product 10 has two batches, yet the id list is expected to be 10 and 11 without
                // duplicates. Batch 1 then goes from 5 to 7, and batches 2 and 3 are removed.
                api.ProductLOT.Dodaj(new List<ProductLOTApi> { new ProductLOTApi { Id = 1, ProduktId = 10, Ilosc = 5 }, new ProductLOTApi { Id = 2, ProduktId = 10 }, new ProductLOTApi { Id = 3, ProduktId = 11 } });
                Assert.Equal(new long[] { 10, 11 }, api.ProductLOT.PobierzIdProduktowZPartiami());
                api.ProductLOT.Aktualizuj(new List<ProductLOTApi> { new ProductLOTApi { Id = 1, ProduktId = 10, Ilosc = 7 } });
                api.ProductLOT.Usun(new HashSet<long> { 2, 3 });
                Assert.Equal(7, Assert.Single(api.ProductLOT.Pobierz()).Ilosc);
            },
            ["ProductStock"] = (api, s) =>
            {
                // Pobierz takes a warehouse id. Stock is deleted by its product and warehouse
                // pair, so product 11 stays in warehouse 2.
                api.ProductStock.Dodaj(new List<ProductStockApi> { new ProductStockApi { ProduktId = 10, MagazynId = 1, Stan = 5 }, new ProductStockApi { ProduktId = 11, MagazynId = 1 }, new ProductStockApi { ProduktId = 11, MagazynId = 2 } });
                api.ProductStock.Usun(new List<ProductStockApi> { new ProductStockApi { ProduktId = 11, MagazynId = 1 } });
                Assert.Equal(5, Assert.Single(api.ProductStock.Pobierz(1)).Stan);
                Assert.Equal(11, Assert.Single(api.ProductStock.Pobierz(2)).ProduktId);
            },
            ["Sync"] = (api, s) =>
            {
                Assert.Equal("Produkty", Assert.Single(api.Sync.GetTasks()).FriendlyName);
                Assert.Equal("dane.zip", Assert.Single(api.Sync.GetSyncFiles()).Name);
                var end = new DateTime(2024, 5, 1, 12, 0, 0);
                // The run window ends at a fixed time, five minutes after it starts; LastRunEnd is
                // read back as raw JSON.
                api.Sync.UpdateModuleRunInfo(new List<SynchronizationModuleRunInfoApi> { new SynchronizationModuleRunInfoApi(Assert.Single(api.Sync.GetModules()).Id, end.AddMinutes(-5), end) });
                Assert.Equal(end, (DateTime)s.NewExecutor().Get<JObject>("api3/sync/modules").Items.Single()["LastRunEnd"]);
                api.Sync.SendSyncLogsToB2B(new List<SyncLogApi> { new SyncLogApi { Module = "Produkty", Message = "Zsynchronizowano 10 produktow" } });
                Assert.Equal("Zsynchronizowano 10 produktow", Assert.Single(s.NewExecutor().Get<SyncLogApi>("api3/sync/logs").Items).Message);
                // After LogOut, the next call must log in again, which raises the server's login
                // count by exactly one.
                var logins = s.Server.Logins;
                api.Sync.LogOut();
                api.Sync.GetTasks();
                Assert.Equal(logins + 1, s.Server.Logins);
            },
            ["Waybill"] = (api, s) =>
            {
                // Waybills are deleted by an equal value, leaving LP1.
                api.Waybill.Add(new List<WaybillApi> { new WaybillApi(1, 2, "LP1", true), new WaybillApi(2, 2, "LP2", false) });
                api.Waybill.Delete(new List<WaybillApi> { new WaybillApi(2, 2, "LP2", false) });
                Assert.Equal("LP1", Assert.Single(api.Waybill.Get()).NumerListu);
            },
        };
    }
}
