using System.Collections.Generic;
using System.Linq;
using log4net;
using EvroTec.Hurt.Api.SdkModel.Attribute;
using EvroTec.Hurt.Api.SdkModel.Client;
using EvroTec.Hurt.Api.SdkModel.Feature;
using EvroTec.Hurt.Api.SdkModel.Product;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Dependency;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Interfaces.Sync;

namespace EvroTec.Hurt.Core.BLL.WirtualneProduktyProvidery
{
    /// <summary>
    /// Dostawca produktów wirtualnych (typ wybierany w ustawieniu ProviderProduktyWirtualne): przy synchronizacji oznacza
    /// produkty abstrakcyjne, na liście produktów klienta buduje z nich produkty wirtualne.
    /// </summary>
    public abstract class ProduktyWirtualneProvider
    {
        private IConfigBLL konfiguracja;

        protected readonly ILog _log;

        protected ProduktyWirtualneProvider()
        {
            _log = LogManager.GetLogger(GetType());
        }

        protected IConfigBLL _config => konfiguracja ?? (konfiguracja = Resolver.Resolve<IConfigBLL>());

        /// <summary> Czy produkty wirtualne zmieniają zestaw produktów widocznych dla klienta. </summary>
        public abstract bool WplywaNaWidocznoscProduktowDlaKlienta { get; }

        /// <summary> Czy produkty wirtualne mają być filtrowane zapytaniem SQL. </summary>
        public abstract bool FiltrowanieSQL { get; }

        /// <summary> Czy produkty bazowe (abstrakcyjne) są pokazywane obok wirtualnych. </summary>
        public virtual bool PokazujProduktyBazowe => false;

        public virtual VirtaulProductsServiceResult PobierzProduktyWirtualne(List<ProduktBazowy> produktyBazowe, IKlient klient)
        {
            return ProcessBaseProducts(klient, produktyBazowe);
        }

        public abstract void SynchronizatorPrzetwarzajWirtualneProdukty(ref List<Produkt> produkty, ref List<Tlumaczenie> produktyTlumaczenia, Dictionary<long, Produkt> produktyNaB2B,
            ref List<ProductFeatureApi> produktyCechyErp, ref List<ProductCategoryConnectorApi> pkzErp, ISyncProvider aktualnyProvider, ref List<ProductVisibilityApi> produktuUkryteErp,
            ref List<ProduktyZamienniki> zamiennikierp, Dictionary<long, ProductCategoryApi> kategorie, ref List<FeatureApi> cechytmp, ref Dictionary<int, AttributeApi> atrybuty,
            ref Dictionary<long, ClientApi> klienci);

        /// <summary> Poprawia produkty na pozycjach dokumentów klienta. </summary>
        public abstract void PoprawProduktyNaDokumentach(IKlient klient, ref List<HistoriaDokumentuProdukt> pozycjePrawdziwe);

        /// <summary> Produkty wirtualne klienta zbudowane z produktów abstrakcyjnych (Id - produkt); produktyBazowe to wszystkie produkty bazowe. </summary>
        protected abstract IList<ProduktKlienta> generujWirtualneProdukty(int jezyk, IKlient klient, Dictionary<long, ProduktBazowy> produktyNaBazieKtorychZrobicWirtualne, List<ProduktBazowy> produktyBazowe);

        /// <summary> Dzieli produkty bazowe na abstrakcyjne i pozostałe, z abstrakcyjnych buduje produkty wirtualne klienta. </summary>
        protected VirtaulProductsServiceResult ProcessBaseProducts(IKlient klient, List<ProduktBazowy> produktyBazowe)
        {
            var wynik = new VirtaulProductsServiceResult();
            var abstrakcyjne = new Dictionary<long, ProduktBazowy>();
            foreach (var produkt in produktyBazowe)
            {
                if (produkt.Abstrakcyjny)
                {
                    abstrakcyjne[produkt.Id] = produkt;
                    wynik.ProduktyAbstrakcyjne.Add(produkt.Id);
                }
                else
                {
                    wynik.ProduktyKlientaBezAbstrakcyjnychIWirtualnych.Add(produkt.Id);
                }
            }

            if (abstrakcyjne.Any())
            {
                wynik.VirtualProducts = generujWirtualneProdukty(klient.JezykId, klient, abstrakcyjne, produktyBazowe);
            }
            return wynik;
        }
    }
}
