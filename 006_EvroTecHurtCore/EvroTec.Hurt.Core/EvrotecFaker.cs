/*
 * Builds random test data with Bogus Faker<T> rule sets for orders, baskets, document history with
 * waybills and export formats, client products, online payments, registrations, newsletter entries
 * and filled forms. Each fake type has a Faker with per-property rules. The Generate methods call
 * Generate on one of them and then overwrite ids and links from the passed client, so the results
 * refer to that client's id, currency and products. Rule sets declared as fields are built once
 * per instance and reused, while those exposed as expression-bodied properties build a new Faker
 * on every access. Only the product methods reach beyond their arguments, reading the client's
 * products through the injected provider.
 */
using Bogus;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Contracts.DTOs.File;
using EvroTec.Hurt.Model.Contracts.DTOs.Form;
using EvroTec.Hurt.Model.Contracts.DTOs.OnlinePayments;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Interfaces.Modele;
using EvroTec.Hurt.Model.TypeConverter;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvroTec.Hurt.Core
{
    /// <summary>
    /// One instance holds all the field-based rule sets, so the same configured Faker objects serve
    /// every call made on that instance.
    /// </summary>
    public class EvrotecFaker : IEvrotecFaker
    {
        /// <summary>
        /// Read only by ProduktKlientaGenerate, which ZamowieniaProduktyBLLGenerate also depends
        /// on. No other method here needs it.
        /// </summary>
        public IProduktyKlienta produktyKlientaProvider;

        public EvrotecFaker(IProduktyKlienta ProduktyKlientaProvider)
        {
            produktyKlientaProvider = ProduktyKlientaProvider;
        }

        /// <summary>
        /// RuleForType fills every property of type WartoscLiczbowa with an amount between 0 and
        /// 0.1, so new numeric properties of that type get values without a rule of their own.
        /// KlientId is left for KoszykBllGenerate to set.
        /// </summary>
        private Faker<KoszykBll> IKoszykiBll_Faker = new Faker<KoszykBll>()
            .RuleFor(x => x.Id, x => x.Random.Int(0, int.MaxValue))
            .RuleForType(typeof(WartoscLiczbowa), x => new WartoscLiczbowa(x.Random.Decimal(0, 0.1M)))
            .RuleFor(x => x.Uwagi, x => x.Lorem.Sentence(5));

        /// <summary>
        /// DataUtworzenia is read from the clock on each Generate call, not once when the rule is
        /// built. KlientId is set afterwards by ZamowienieGenerate.
        /// </summary>
        public Faker<Model.Zamowienie> Zamowienie_Faker = new Faker<Model.Zamowienie>()
            .RuleFor(x => x.Id, x => x.Random.Int(1, int.MaxValue))
            .RuleFor(x => x.BladKomunikat, x => default(string))
            .RuleFor(x => x.CzyZlozonePrzezPracownika, x => false)
            .RuleFor(x => x.DataUtworzenia, x => DateTime.Now)
            .RuleFor(x => x.NazwaDokumentu, x => $"{x.Random.Int(1, int.MaxValue)}/{x.Random.Int(1000, int.MaxValue)}/2022");

        /// <summary>
        /// KodProduktu, CenaNetto and CenaBrutto are random here but are replaced with the real
        /// product's values in ZamowieniaProduktyBLLGenerate. Id, DokumentId, Ilosc, Opis, Vat and
        /// the currency keep their generated values.
        /// </summary>
        public Faker<ZamowieniaProduktyBLL> ZamowieniaProduktyBLL_Faker = new Faker<ZamowieniaProduktyBLL>()
            .RuleFor(x => x.Id, x => x.Random.Int(1, int.MaxValue))
            .RuleFor(x => x.TypPozycji, x => TypPozycjiZamowienia.Produkt)
            .RuleFor(x => x.CenaNetto, x => x.Random.Decimal(0.0005M, 999999M))
            .RuleFor(x => x.CenaBrutto, x => x.Random.Decimal(0.0005M, 999999M))
            .RuleFor(x => x.DataDodaniaProduktu, x => x.Date.Recent(100))
            .RuleFor(x => x.DokumentId, x => x.Random.Int(1, int.MaxValue))
            .RuleFor(x => x.Ilosc, x => x.Random.Int(1, 99999))
            .RuleFor(x => x.KodProduktu, x => x.Commerce.Product())
            .RuleFor(x => x.Opis, x => x.Lorem.Sentence(3))
            .RuleFor(x => x.Vat, x => 0.02M)
            .RuleFor(x => x.walutaB2b, x => x.Finance.Currency().Code);

        /// <summary>
        /// The NetValue range ends where the GrossValue range begins (43444), so a generated
        /// document never has a gross value below its net value. Currency, status, payer, client,
        /// receiver and waybills are filled in by HistoriaDokumentuGenerate.
        /// </summary>
        public Faker<DocumentDto> HistoriaDokumentu_Faker = new Faker<DocumentDto>()
            .RuleFor(x => x.Id, x => x.Random.Int(1, int.MaxValue))
            .RuleFor(x => x.Name, x => $"{x.Random.Int(0, 9999999)}/fv/{x.Random.Int(23544, 5434343)}")
            .RuleFor(x => x.DocumentType, x => x.Random.Enum<RodzajDokumentu>())
            .RuleFor(x => x.AddedDate, x => x.Date.Recent(100))
            .RuleFor(x => x.CreationDate, x => x.Date.Recent(500))
            .RuleFor(x => x.DocumentSendDate, x => (DateTime?)x.Date.Recent(50))
            .RuleFor(x => x.CorrectiveDocument, x => x.Random.Bool())
            .RuleFor(x => x.PaymentName, x => "paypal")
            .RuleFor(x => x.ForeignNumber, x => $"ZK {x.Random.Int(23443, 432233)}/{x.Random.Int(23443, 432233)}/{x.Random.Int(23443, 432233)}")
            .RuleFor(x => x.CustomOrderName, x => x.Lorem.Word())
            .RuleFor(x => x.Reserved, x => (bool?)x.Random.Bool())
            .RuleFor(x => x.StatusId, x => (long?)x.Random.Long(23, 434343))
            .RuleFor(x => x.NetValue, x => x.Random.Decimal(23, 43444))
            .RuleFor(x => x.GrossValue, x => x.Random.Decimal(43444, 434484))
            .RuleFor(x => x.ValueToPay, x => x.Random.Decimal(43444, 434484))
            .RuleFor(x => x.VatValue, x => x.Random.Decimal(23, 655))
            .RuleFor(x => x.PaymentDate, x => (DateTime?)x.Date.Recent(10))
            .RuleFor(x => x.RealisationDate, x => (DateTime?)x.Date.Recent(50))
            .RuleFor(x => x.Notes, x => x.Lorem.Sentence(15))
            .RuleFor(x => x.Paid, x => x.Random.Bool());

        /// <summary>
        /// DocumentId gets a random placeholder here. HistoriaDokumentuGenerate overwrites it with
        /// the owning document's Id.
        /// </summary>
        public Faker<WaybillDto> DocumentWaybillHistoryBll_Faker = new Faker<WaybillDto>()
            .RuleFor(x => x.CourierName, x => x.Random.CollectionItem(new []{"DHL", "DPD", "UPS", "Express"}))
            .RuleFor(x => x.Link, x => $"https://{x.Lorem.Word()}.tracking.example/packId={x.Random.Int(434434, 42342344)}")
            .RuleFor(x => x.LetterNumber, x => x.Random.AlphaNumeric(16))
            .RuleFor(x => x.DocumentId, x => x.Random.Long(23, 434343))
            .RuleFor(x => x.FromERP, x => true);

        public Faker<DocumentStatusDto> DocumentStatus_Faker = new Faker<DocumentStatusDto>()
            .RuleFor(x => x.Id, x => x.Random.Int(1, int.MaxValue))
            .RuleFor(x => x.Name, x => "StatusName");

        private Faker<FilledFormTemplateCommentDto> filledFormTemplateCommentDto_Faker = new Faker<FilledFormTemplateCommentDto>()
            .RuleFor(x => x.Id, x => x.Random.Int(0, int.MaxValue))
            .RuleFor(x => x.CreatedOn, x => x.Date.Recent(1))
            .RuleFor(x => x.Message, x => x.Lorem.Sentence(8))
            .RuleFor(x => x.IsInternalComment, x => x.Random.Bool());

        private Faker<FileDto> fileDto_Faker = new Faker<FileDto>()
            .RuleFor(x => x.FileName, x => x.PickRandomParam(new []
            {
                "solexb2b.png", "wymiary-box.png", "wymiary-box-zbiorczy.png", "wymiary-paleta.png", "importCopyPaste.png"
            }))
            .RuleFor(x => x.Path, x => $"/static/")
            .RuleFor(x => x.FileType, x => (RodzajPliku?) 1);

        /// <summary>
        /// Archive uses the RuleFor overload that takes a plain value, so every generated form gets
        /// false without a generator lambda.
        /// </summary>
        private Faker<FilledFormTemplateDto> FilledFormTemplateDto_Faker = new Faker<FilledFormTemplateDto>()
            .RuleFor(x => x.Id, x => x.Random.Int(0, int.MaxValue))
            .RuleFor(x => x.Archive, false)
            .RuleFor(x => x.CreatedOn, x => x.Date.Recent(1));

        /// <summary>
        /// Ids start at 2 here and in the select-list faker below. Both kinds of field are placed
        /// in the same FilledFields list.
        /// </summary>
        private Faker<FilledFormTemplateFieldDto> filledFormTemplateFieldDto_Faker = new Faker<FilledFormTemplateFieldDto>()
            .RuleFor(x => x.Id, x => x.Random.Int(2, int.MaxValue));

        private Faker<FilledFormTemplateDocumentSelectListFieldDto> filledFormTemplateDocumentSelectListFieldDto_Faker =
            new Faker<FilledFormTemplateDocumentSelectListFieldDto>()
                .RuleFor(x => x.DocumentId, x => (long?)x.Random.Long(1, long.MaxValue))
                .RuleFor(x => x.Id, x => x.Random.Int(2, int.MaxValue));

        private Faker<FormTemplateDto> FormTemplateDto_Faker = new Faker<FormTemplateDto>()
            .RuleFor(x => x.Active, x => true)
            .RuleFor(x => x.Name, x => x.Lorem.Sentence(3))
            .RuleFor(x => x.Description, x => x.Lorem.Text())
            .RuleFor(x => x.FormIndexPrefix, x => x.Lorem.Word());

        private Faker<StatusForFormTemplateDto> statusForFormTemplateDto_Faker = new Faker<StatusForFormTemplateDto>()
            .RuleFor(x => x.Id, x => x.Random.Int(1, int.MaxValue))
            .RuleFor(x => x.Name, x => x.Lorem.Word())
            .RuleFor(x => x.IsClosingForm, x => (bool?)false)
            .RuleFor(x => x.IsResettingFormResponseDate, x => (bool?)false)
            .RuleFor(x => x.IsDefault, x => (bool?)false);

        private Faker<FormTemplateStatusDto> formTemplateStatusDto_Faker = new Faker<FormTemplateStatusDto>()
            .RuleFor(x => x.Id, x => x.Random.Long(1, long.MaxValue))
            .RuleFor(x => x.Name, x => x.Lorem.Word());

        /// <summary>
        /// Name, Phone, Email and Photo all read x.Person, which Bogus creates once per generated
        /// object, so these values describe the same fake person.
        /// </summary>
        private Faker<ClientDto> clientDto_Faker = new Faker<ClientDto>()
            .RuleFor(x => x.Id, x => x.Random.Long(1, long.MaxValue))
            .RuleFor(x => x.Name, x => x.Person.FullName)
            .RuleFor(x => x.Phone, x => x.Person.Phone)
            .RuleFor(x => x.Email, x => x.Person.Email)
            .RuleFor(x => x.Symbol, x => x.Random.Word())
            .RuleFor(x=>x.Photo, x=>
            {
                // The avatar URL is split at '/'. Path is every segment except the last, joined
                // again with '/', and FileName is the last segment. For "a/b/c.jpg" this gives
                // Path "a/b" and FileName "c.jpg".
                var avatarUrlSplitted = x.Person.Avatar.Split('/');
                return new FileDto
                {
                    Path = string.Join("/", avatarUrlSplitted.Where((y,i)=>i+1!=avatarUrlSplitted.Length)),
                    FileName = avatarUrlSplitted[avatarUrlSplitted.Length - 1],
                };
            });
        
        /// <summary>
        /// Each generated item gets a new FilledFormTemplate with FilledFormIndex 1 and an empty
        /// ClientDto as assigned employee.
        /// </summary>
        private Faker<FilledFormTemplateDocumentItemsFromDocumentsFieldDto> _filledFormTemplateDocumentItemsFake = new Faker<FilledFormTemplateDocumentItemsFromDocumentsFieldDto>()
            .RuleFor(x => x.Id, x => x.Random.Int(1, int.MaxValue))
            .RuleFor(x => x.DocumentItemQuantity, x => x.Random.Decimal(1, 0.1M))
            .RuleFor(x => x.InitialValue, x => x.Random.Decimal(1, 0.1M))
            .RuleFor(x => x.FilledFormId, x => x.Random.Long(1,long.MaxValue))
            .RuleFor(x => x.FilledFormTemplate, x => new FilledFormTemplateDto { FilledFormIndex = 1, AssignedEmployee = new ClientDto()})
            .RuleFor(x => x.DocumentItem,new DocumentProductDto { ProductName = "Product name"})
            .RuleFor(x => x.Document, new DocumentDto{Name = "Document name"})
            .RuleFor(x => x.Document,new DocumentDto{Name = "Document name"});

        /// <summary>
        /// Calls the single-document overload amountDocs times with the same client and receiver. A
        /// zero or negative count gives an empty array.
        /// </summary>
        public DocumentDto[] HistoriaDokumentuGenerate(IKlient client, int amountDocs,long? odbiorcaId=default)
        {
            List<DocumentDto> documents = new List<DocumentDto>();
            for (int i = 0; i < amountDocs; i++)
            {
                documents.Add(HistoriaDokumentuGenerate(client, odbiorcaId));
            }

            return documents.ToArray();
        }

        /// <summary>
        /// Maps each document Id to the same pair of export formats, which differ only in file
        /// encoding (UTF8 and UTF16).
        /// </summary>
        public Dictionary<long, DocumentExportFormat[]> GenerateDocumentsExportFormats(DocumentDto[] documents)
        {
            Dictionary<long, DocumentExportFormat[]> exports = new Dictionary<long, DocumentExportFormat[]>();
            
            foreach (var doc in documents)
            {
                var formats = new[]
                {
                    new DocumentExportFormat("Evrotec_CSV_po_symbolu", null,null, KodowaniePlikow.UTF8),
                    new DocumentExportFormat("Evrotec_CSV_po_symbolu", null,null, KodowaniePlikow.UTF16),
                };
                // Dictionary.Add throws if two documents in the input share an Id.
                exports.Add(doc.Id, formats);
            }

            return exports;
        }

        /// <summary>
        /// Takes a random document and ties it to the client. The currency id and B2B currency name
        /// come from the client, the payer is the client's light DTO, and ClientId is the client's
        /// Id.
        /// </summary>
        public DocumentDto HistoriaDokumentuGenerate(IKlient client, long? odbiorcaId = default)
        {
            var doc = HistoriaDokumentu_Faker.Generate();
            doc.CurrencyId = client.WalutaId;
            // If the client has no WalutaKlienta, NameB2B is null and only the id is set.
            doc.Currency = new CurrencyDto() { Id = client.WalutaId,  NameB2B = client.WalutaKlienta?.NameB2B};
            doc.DocumentStatus = DocumentStatus_Faker.Generate();
            doc.Payer = client.GetClientLightDto(); 
            doc.ClientId = client.Id;
            // With no receiver given, the client is its own receiver.
            doc.ReceiverId = odbiorcaId ?? client.Id;
            // GenerateLazy yields waybills on enumeration, and ToList materializes all 13 so the
            // loop below changes the stored objects.
            doc.Waybills = DocumentWaybillHistoryBll_Faker.GenerateLazy(13).ToList();
            foreach (var waybillHistoryBll in doc.Waybills){
                // Links each waybill to its parent by replacing the random DocumentId from the
                // waybill faker.
                waybillHistoryBll.DocumentId = doc.Id;
            }
            return doc;
        }

        /// <summary>
        /// The =&gt; body builds a new Faker on each access of this property, as do the other
        /// expression-bodied Faker properties below. ProduktId may be any long, negatives included.
        /// </summary>
        public Faker<ProduktPrzyjetyNaMagazyn> ProduktPrzyjetyNaMagazyn_Faker => new Faker<ProduktPrzyjetyNaMagazyn>()
            .RuleFor(x => x.ProduktId, x => x.Random.Long(long.MinValue, long.MaxValue))
            .RuleFor(x => x.Stan, x => x.Random.Decimal(2, 5454))
            .RuleFor(x => x.NazwaProduktu, x => x.Commerce.ProductName())
            .RuleFor(x => x.KodProduktu, x => x.Commerce.ProductAdjective())
            .RuleFor(x => x.KodKreskowy, x => x.Commerce.Ean13());

        public Faker<DocumentOnlinePaymentDto> HistoriaDokumentuPlatnosciOnline_Faker => new Faker<DocumentOnlinePaymentDto>()
            .RuleFor(x => x.Id, x => x.Random.Int(1, int.MaxValue))
            .RuleFor(x => x.DocumentId, x => x.Random.Int(int.MinValue, int.MaxValue))
            .RuleFor(x => x.PayerId, x => x.Random.Long(long.MinValue, long.MaxValue))
            .RuleFor(x => x.OperationDate, x => x.Date.Recent(-5))
            .RuleFor(x => x.AddressIp, x => x.Random.Guid().ToString())
            .RuleFor(x => x.Amount, x => x.Finance.Amount(23, 1000, 2))
            .RuleFor(x => x.DocumentName, x => x.Finance.Account(8))
            .RuleFor(x => x.PaymentDescription, x => x.Lorem.Sentence())
            .RuleFor(x => x.PaymentProvider, x => x.PickRandom<ProviderPlatnosciOnline>())
            .RuleFor(x => x.PaymentTitle, x => x.Lorem.Sentence(4))
            .RuleFor(x => x.Currency, x => x.Finance.Currency().Code);
        
        public Faker<NewsletterZapisani> NewsletterZapisani_Faker => new Faker<NewsletterZapisani>()
            .RuleFor(x => x.Email,x=>x.Internet.ExampleEmail())
            .RuleFor(x => x.AdersIp, x => x.Internet.Ip())
            .RuleFor(x => x.DataZapisania, x => x.Date.Recent(3))
            .RuleFor(x => x.DataWypisania, x => x.Date.Recent(2)).RuleFor(x => x.Id, x => x.Random.Int(1, int.MaxValue));

        public string AddressIPGenerate()
        {
            // Creates a new English-locale Faker on each call, so no generator state is shared
            // with the instance's rule sets.
            return new Faker("en").Internet.Ip().ToString();
        }

        public KoszykBll KoszykBllGenerate(long clientId)
        {
            // Generates the basket from the shared rule set, then sets the owner, which has no
            // rule there.
            var result = IKoszykiBll_Faker.Generate();
            result.KlientId = clientId;
            return result;
        }

        public Model.Zamowienie ZamowienieGenerate(long clientId)
        {
            var result = Zamowienie_Faker.Generate();
            result.KlientId = clientId;
            return result;
        }

        /// <summary>
        /// Reads every product of the client in the client's language. An empty result throws. When
        /// the client has fewer products than amountToRandom, all of them are returned in provider
        /// order. Otherwise PickRandom returns amountToRandom distinct products in random order;
        /// for 25 products and the default of 10, the result has 10 products.
        /// </summary>
        public ProduktKlienta[] ProduktKlientaGenerate(IKlient client, int amountToRandom = 10)
        {
            var products = produktyKlientaProvider.ProduktyKlientaWszystkie(client.JezykId,client);

            if (!products.Any())
            {
                throw new Exception($"Brak produktów dla klienta id: {client.Id}");
            }
            if (amountToRandom > products.Count())
            {
                return products.ToArray();
            }

            var faker = new Faker("en");
            return faker.PickRandom(products, amountToRandom).ToArray();
        }

        public ZamowieniaProduktyBLL[] ZamowieniaProduktyBLLGenerate(IKlient client, int amountToRandom = 10)
        {
            var products = ProduktKlientaGenerate(client, amountToRandom);

            // The capacity is only a hint. The list holds one entry per returned product, which
            // can be fewer than amountToRandom.
            var result = new List<ZamowieniaProduktyBLL>(amountToRandom);
            foreach (var product in products)
            {
                // The random line is kept for the fields the product does not provide, and the
                // product's id, code, wholesale net and gross prices and base unit id replace the
                // rest.
                var zamowienieProdukt = ZamowieniaProduktyBLL_Faker.Generate();
                zamowienieProdukt.ProduktBazowy = product;
                zamowienieProdukt.ProduktId = product.Id;
                zamowienieProdukt.KodProduktu = product.Kod;
                // FlatCeny prices are cast to decimal, which the order line's price properties
                // need.
                zamowienieProdukt.CenaNetto = (decimal)product.FlatCeny.CenaHurtowaNetto;
                zamowienieProdukt.CenaBrutto = (decimal)product.FlatCeny.CenaHurtowaBrutto;
                zamowienieProdukt.JednostkaMiary = product.JednostkaPodstawowa.Id;
                result.Add(zamowienieProdukt);
            }

            return result.ToArray();
        }

        public Faker<Rejestracja> ModelRejestracja_Faker => new Faker<Rejestracja>()
            .RuleFor(x => x.Id, x => x.Random.Int(1, int.MaxValue))
            .RuleFor(x => x.Nazwa, x => x.Company.CompanyName())
            .RuleFor(x => x.AdresIp, x => x.Internet.Ip())
            .RuleFor(x => x.StatusEksportu, x => x.Random.Enum<RegisterExportStatus>())
            .RuleFor(x => x.AkceptacjaRegulaminu, x => x.Random.Bool())
            .RuleFor(x => x.Email, x => x.Internet.ExampleEmail())
            .RuleFor(x => x.FakturyElektroniczne, x => x.Random.Bool())
            .RuleFor(x => x.DataRejestracji, x => x.Date.Recent(5))
            .RuleFor(x => x.HasloJednorazowe, x => x.Random.Word())
            .RuleFor(x => x.HasloJednorazowePowtorz, x => x.Random.Word())
            .RuleFor(x => x.ImieNazwisko, x => x.Name.FullName())
            .RuleFor(x => x.KodPocztowy, x => x.Address.ZipCode())
            .RuleFor(x => x.Miasto, x => x.Address.City())
            .RuleFor(x => x.Nip, x => x.Random.AlphaNumeric(12))
            .RuleFor(x => x.NrDomu, x => x.Address.BuildingNumber())
            .RuleFor(x => x.Panstwo, x => x.Address.Country())
            .RuleFor(x => x.PrzetwarzanieDanychOsobowych, x => x.Random.Bool())
            .RuleFor(x => x.RodzajDzialalnosci, x => x.Random.Word())
            .RuleFor(x => x.Status, x => x.Random.Enum<RegisterStatus>())
            .RuleFor(x => x.Telefon, x => x.Phone.PhoneNumber())
            .RuleFor(x => x.Ulica, x => x.Address.StreetName())
            .RuleFor(x => x.Uwagi, x => x.Lorem.Sentence())
            .RuleFor(x => x.WysylkaKodPocztowy, x => x.Address.ZipCode())
            .RuleFor(x => x.WysylkaMiasto, x => x.Address.City())
            .RuleFor(x => x.WysylkaNrDomu, x => x.Address.BuildingNumber())
            .RuleFor(x => x.WysylkaPanstwo, x => x.Address.Country())
            .RuleFor(x => x.WysylkaUlica, x => x.Address.StreetName());

        /// <summary>
        /// Builds a filled form with a random assigned employee and a current status. It pairs 10
        /// template field definitions (Ids 0 to 9, active, not required) with 20 filled fields.
        /// Each loop pass adds one plain field and one document select-list field.
        /// </summary>
        public FilledFormTemplateDto FilledFormTemplateDtoGenerateFake(IKlient client)

        {
            FilledFormTemplateDto result = FilledFormTemplateDto_Faker.Generate();
            result.FormTemplate = FormTemplateDto_Faker.Generate();
            result.FormTemplateId = result.FormTemplate.Id;
            result.AssignedEmployee = clientDto_Faker.Generate();
            result.FilledFields = new List<FilledFormTemplateFieldDto>();
            result.FormTemplate = new FormTemplateDto();
            result.FormTemplate.Fields = new List<FormTemplateFieldDto>();
            for (int i = 0; i < 10; i++)
            {
                var filledFormTemplateFieldDto = filledFormTemplateFieldDto_Faker.Generate();
                result.FilledFields.Add(filledFormTemplateFieldDto);
                var filledFormTemplateDocumentSelectListFieldDto =
                    filledFormTemplateDocumentSelectListFieldDto_Faker.Generate();
                // The select-list DTO goes into the same FilledFields list as the plain fields, so
                // the list alternates between the two kinds.
                result.FilledFields.Add(filledFormTemplateDocumentSelectListFieldDto);
                result.FormTemplate.Fields.Add(new FormTemplateFieldDto
                {
                    Id = i,
                    Active = true,
                    Required = false
                });
            }

            result.CurrentStatus = formTemplateStatusDto_Faker.Generate();
            return result;
        }
        /// <summary>
        /// Wraps a random comment around three random files, a new filled form from
        /// FilledFormTemplateDtoGenerateFake and a separately generated author, so the author and
        /// the form's assigned employee are different fake people.
        /// </summary>
        public FilledFormTemplateCommentDto FilledFormTemplateCommentDto_GenerateFake(IKlient client)
        {
            var result = filledFormTemplateCommentDto_Faker.Generate();
            // GenerateLazy(3).ToList() materializes exactly three FileDto objects from the fixed
            // list of image names.
            result.Files = fileDto_Faker.GenerateLazy(3).ToList();
            result.FilledForm = FilledFormTemplateDtoGenerateFake(client);
            result.Author = clientDto_Faker.Generate();
            return result;
        }

        /// <summary>
        /// Builds a new Faker on every call and relies on Bogus's implicit conversion from
        /// Faker&lt;T&gt; to T, which generates one object. Unlike formTemplateStatusDto_Faker, Id
        /// here may be any long, including negatives.
        /// </summary>
        public FormTemplateStatusDto StatusForFormTemplateDtoFake()=>new Faker<FormTemplateStatusDto>()
            .RuleFor(x => x.Id, x => x.Random.Long(Int64.MinValue, long.MaxValue))
            .RuleFor(x => x.Name, x => x.Lorem.Word());

        /// <summary>
        /// Returns the shared rule set through the same implicit conversion, so each call generates
        /// a new item from _filledFormTemplateDocumentItemsFake.
        /// </summary>
        public FilledFormTemplateDocumentItemsFromDocumentsFieldDto FilledFormTemplateDocumentItemsFaker() => _filledFormTemplateDocumentItemsFake;
    }
}
