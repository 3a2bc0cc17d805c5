/*
 * During synchronisation, products that carry a feature of the virtual-product attribute are
 * marked abstract, and the base product id, parsed from that feature's name, is stored in
 * PoleLiczba1. When a client's product list is built, each such product becomes a
 * ProduktKlientaWirtualny made from its base product under a negated id. It keeps the marked
 * product's name, code, categories and pictures, and gets a translated popup naming the base
 * product as the replacement. generujWirtualneProdukty reads PoleLiczba1, so it depends on the
 * synchronisation step having filled it with a non-zero id.
 */
namespace EvroTec.Hurt.Core.ProduktyWirtualne.Providers
{
    using Model.Interfaces;
    using Model.Interfaces.Sync;
    using Model;
    using Model.Enums;
    using Api.SdkModel.Attribute;
    using Api.SdkModel.Client;
    using Api.SdkModel.Feature;
    using Api.SdkModel.Product;
    using Core.Contracts.Providers;
    using Core.ModelBLL.Interfejsy;
    using Model.Contracts.DTOs;
    using Model.Contracts.DTOs.Client;
    using UnityDependencyResolver;
    using BLL.WirtualneProduktyProvidery;
    using Core.ModelBLL;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Core.Contracts.Providers.Unit;

    public class CyriZo : ProduktyWirtualneProvider
    {
        private const string VirtualProductAttributeName = "CECHADOKK B2B - Wirtualny";
        /// <summary>
        /// Placeholder {0} receives the base product's name and {1} its code; the text also serves
        /// as the translation key.
        /// </summary>
        private const string Phrase = "Podczas realizacji zamówienia nastąpi zmiana wybranego produktu na zamiennik\r\n            równoważny:<br /><strong>{0}</strong> (kod zamiennika: <strong>{1}</strong>).";
        private const string ProductNotFoundMessage = "Nie znaleziono produktu bazowego o Id: {0}.";

        private readonly ITranslationProvider translationProvider; 
        private readonly IProduktyKlienta produktyKlienta;
        private readonly IUnitProvider unitProvider;

        public override bool WplywaNaWidocznoscProduktowDlaKlienta => false;

        public override bool FiltrowanieSQL => false;


        /// <summary>
        /// All three collaborators come from the Resolver container at construction, so the
        /// container must be configured before an instance is created.
        /// </summary>
        public CyriZo()
        {
            translationProvider = Resolver.Resolve<ITranslationProvider>();
            produktyKlienta = Resolver.Resolve<IProduktyKlienta>();
            unitProvider = Resolver.Resolve<IUnitProvider>();
        }

        /// <summary>
        /// Empty override: document positions are left exactly as they are.
        /// </summary>
        public override void PoprawProduktyNaDokumentach(IKlient klient, ref List<HistoriaDokumentuProdukt> pozycjePrawdziwe)
        { }

        public override void SynchronizatorPrzetwarzajWirtualneProdukty(ref List<Produkt> produkty, ref List<Tlumaczenie> produktyTlumaczenia, Dictionary<long, Produkt> produktyNaB2B,
            ref List<ProductFeatureApi> produktyCechyErp, ref List<ProductCategoryConnectorApi> pkzErp, ISyncProvider aktualnyProvider, ref List<ProductVisibilityApi> produktuUkryteErp,
            ref List<ProduktyZamienniki> zamiennikierp, Dictionary<long, ProductCategoryApi> kategorie, ref List<FeatureApi> cechytmp, ref Dictionary<int, AttributeApi> atrybuty,
            ref Dictionary<long, ClientApi> klienci)
        {
            // When nothing matches, FirstOrDefault on a dictionary yields a default pair whose Key
            // is 0, which is what the check below detects; an attribute whose real id is 0 would
            // also be reported as missing.
            KeyValuePair<int, AttributeApi> virtualProductAttribute = atrybuty.FirstOrDefault(x => x.Value.Nazwa == VirtualProductAttributeName);
            if (virtualProductAttribute.Key == 0)
            {
                _log.Error("Brak atrybutu o nazwie CECHADOKK B2B - Wirtualny");
                return;
            }

            // Maps the feature id to the feature name, where the name carries the base product id
            // as text; ToDictionary throws if two features share an Id.
            Dictionary<long, string> virtalProductCharacteristics = cechytmp
                .Where(x => x.AtrybutId == virtualProductAttribute.Key)
                .ToDictionary(x => x.Id, x => x.Nazwa);

            foreach (Produkt produkt in produkty)
            {
                // Only the first matching virtual feature of a product is used; any further ones
                // are ignored.
                ProductFeatureApi productFeature = produktyCechyErp.FirstOrDefault(x => produkt.Id == x.ProduktId && virtalProductCharacteristics.Any(y => y.Key == x.CechaId));
                if (productFeature is null)
                {
                    continue;
                }

                long cechaId = productFeature.CechaId;
                // A feature named "1234" gives baseProductId 1234; a non-numeric name throws and
                // aborts the whole synchronisation run.
                if (!long.TryParse(virtalProductCharacteristics[cechaId], out long baseProductId))
                {
                    throw new Exception($"Dla produktu o Id:{produkt.Id} nie udało się sparsować cechy: {virtalProductCharacteristics[cechaId]} na liczbe.");
                }

                // The base product must be in the same synchronised list, otherwise the run stops
                // with the not-found message.
                if (produkty.Any(x => x.Id == baseProductId))
                {
                    // PoleLiczba1 is the link that generujWirtualneProdukty later reads back as
                    // the base product id.
                    produkt.PoleLiczba1 = baseProductId;
                    produkt.Abstrakcyjny = true;
                }
                else
                {
                    throw new Exception(string.Format(ProductNotFoundMessage, baseProductId));
                }
            }
        }

        protected override IList<ProduktKlienta> generujWirtualneProdukty(int jezyk, IKlient klient, Dictionary<long, ProduktBazowy> produktyNaBazieKtorychZrobicWirtualne, List<ProduktBazowy> produktyBazowe)
        {
            string popupKomunikat = translationProvider.Get(Phrase, MiejsceFrazy.TylkoRegula, jezyk);
            var produktWirtualnyKlienta = new List<ProduktKlienta>();
            ClientLightDto clientLight = klient.GetClientLightDto();
            // Units are keyed by Id for the later unit and conversion lookup; a duplicate unit Id
            // would make ToDictionary throw.
            var jednostki = unitProvider.Get(clientLight, jezyk).ToDictionary(x => x.Id, x => x);
            foreach (ProduktBazowy produktNaB2BWirtualnego in produktyNaBazieKtorychZrobicWirtualne.Values)
            {
                // PoleLiczba1 holds the id written during sync, e.g. 1234.0 becomes 1234; a null
                // value makes .Value throw.
                var baseProductId = (long)produktNaB2BWirtualnego.PoleLiczba1.Value;
                if (baseProductId == 0)
                {
                    throw new Exception($"Produkt Id:{produktNaB2BWirtualnego.Id} ma niepoprawną wartość: {baseProductId} dla pola {nameof(produktNaB2BWirtualnego.PoleLiczba1)}.");
                }

                ProduktBazowy produktBazowy = produktyBazowe.FirstOrDefault(x => x.Id == baseProductId);
                if (produktBazowy is null)
                {
                    var message = String.Format(ProductNotFoundMessage, baseProductId);
                    _log.Error(message);
                    throw new Exception(message);
                }

                // Only positive ids are accepted, so the negated id below is always negative; the
                // thrown message reuses the not-found text.
                if (produktNaB2BWirtualnego.Id <= 0)
                {
                    throw new Exception(String.Format(ProductNotFoundMessage, baseProductId));
                }

                // For example, Id 57 becomes -57, which can never equal the positive id of the
                // marked product itself.
                long fakeWirtualnyId = -produktNaB2BWirtualnego.Id;
                // Stock minimum, hidden status, point price and price levels come from the base
                // product, while name, code, categories and pictures come from the marked product;
                // Zamienniki points back to the base product.
                var produktKlientaWirtualny = new ProduktKlientaWirtualny(produktBazowy, klient, fakeWirtualnyId)
                {
                    StanMin = produktBazowy.StanMin,
                    StatusUkryty = produktBazowy.StatusUkryty,
                    CenaWPunktach = produktBazowy.CenaWPunktach,
                    CenyPoziomy = produktBazowy.CenyPoziomy,
                    KategorieId = produktNaB2BWirtualnego.KategorieId,
                    Kategorie = produktNaB2BWirtualnego.Kategorie,
                    Nazwa = produktNaB2BWirtualnego.Nazwa,
                    Kod = produktNaB2BWirtualnego.Kod,
                    Zdjecia = produktNaB2BWirtualnego.Zdjecia,
                    PopupKomunikat = string.Format(popupKomunikat, produktBazowy.Nazwa, produktBazowy.Kod),
                    Zamienniki = new HashSet<long> { produktBazowy.Id }
                };
                // Fills the product's units and conversion factors from the client-specific unit
                // dictionary built above.
                produktyKlienta.UzupelnijJednostkiZPrzelicznikiemDlaProduktu(produktKlientaWirtualny, jednostki);
                produktWirtualnyKlienta.Add(produktKlientaWirtualny);
            }
            return produktWirtualnyKlienta;
        }
    }
}
