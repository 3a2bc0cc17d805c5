/*
 * Runs virtual products end to end with the provider the container gives, and stops early when
 * there is none. The provider first processes every product from the database together with
 * features, attributes and feature links read by SQL, while the other synchronisation inputs start
 * empty. It then builds the virtual products for one client from the same product list. Finally it
 * corrects that client's document lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Api.SdkModel.Attribute;
using EvroTec.Hurt.Api.SdkModel.Client;
using EvroTec.Hurt.Api.SdkModel.Feature;
using EvroTec.Hurt.Api.SdkModel.Product;
using EvroTec.Hurt.Core;
using EvroTec.Hurt.Core.BLL.WirtualneProduktyProvidery;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Model;
using Unity;

namespace EvroTec.Hurt.Example
{
    /// <summary>
    /// Produkty wirtualne: dostawca wybrany ustawieniem provider_wirtualne_produkty przetwarza produkty z bazy jak synchronizacja
    /// (cechy i atrybuty z tabel Cecha, Atrybut, ProduktCecha w roli danych z ERP), potem buduje produkty wirtualne klienta
    /// jak lista produktów strony i poprawia pozycje jego dokumentów. Użycie: wirtualne [Id klienta, domyślnie 1]
    /// </summary>
    public static class Wirtualne
    {
        public static void Uruchom(IUnityContainer kontener, string[] args)
        {
            var provider = kontener.Resolve<ProduktyWirtualneProvider>();
            // A null from the container ends this part with a message before any data is read.
            if (provider == null)
            {
                Console.WriteLine("Ustawienie provider_wirtualne_produkty jest puste: produktów wirtualnych nie ma.");
                return;
            }
            var dane = kontener.Resolve<IDaneDostep>();
            // The first argument must parse as a long, or long.Parse throws FormatException;
            // without an argument the client has Id 1.
            var klient = dane.PobierzPojedynczy<Core.Klient>(args.Length > 0 ? long.Parse(args[0]) : 1);
            var produkty = dane.Pobierz<ProduktBazowy>().ToList();
            Console.WriteLine($"Dostawca: {provider.GetType().Name}; produkty w bazie: {produkty.Count}; klient: {klient.Nazwa} [{klient.Id}]");

            var cechyProduktow = dane.PobierzWgSql<ProductFeatureApi>("SELECT ProduktId, CechaId FROM ProduktCecha");
            var produktySync = produkty.Cast<Produkt>().ToList();
            var tlumaczenia = new List<Tlumaczenie>();
            var kategorieProduktow = new List<ProductCategoryConnectorApi>();
            var ukryte = new List<ProductVisibilityApi>();
            var zamienniki = new List<ProduktyZamienniki>();
            var cechy = dane.PobierzWgSql<FeatureApi>("SELECT Id, Nazwa, AtrybutId, Widoczna FROM Cecha");
            // Attributes are keyed by Id, so a duplicate Id in the Atrybut table makes
            // ToDictionary throw.
            var atrybuty = dane.PobierzWgSql<AttributeApi>("SELECT Id, Nazwa, Symbol FROM Atrybut").ToDictionary(x => x.Id);
            var klienci = new Dictionary<long, ClientApi>();
            // All ref arguments may be replaced by the provider, so the loop below reads the
            // product list the call leaves behind; the products-by-Id dictionary is built from the
            // original list, one argument is null and the category dictionary is empty.
            provider.SynchronizatorPrzetwarzajWirtualneProdukty(ref produktySync, ref tlumaczenia, produkty.ToDictionary(x => x.Id, x => (Produkt)x), ref cechyProduktow,
                ref kategorieProduktow, null, ref ukryte, ref zamienniki, new Dictionary<long, ProductCategoryApi>(), ref cechy, ref atrybuty, ref klienci);
            foreach (var p in produktySync.Where(x => x.Abstrakcyjny))
            {
                Console.WriteLine($"Synchronizacja: {p.Kod} [{p.Id}] jest abstrakcyjny, produkt bazowy {p.PoleLiczba1}");
            }

            var wynik = provider.PobierzProduktyWirtualne(produkty, klient);
            Console.WriteLine($"Lista: abstrakcyjne {string.Join(",", wynik.ProduktyAbstrakcyjne)}; zwykłe {string.Join(",", wynik.ProduktyKlientaBezAbstrakcyjnychIWirtualnych)}");
            // The indexer below throws KeyNotFoundException if a virtual product carries a feature
            // Id that is not in the Cecha table.
            var nazwyCech = dane.PobierzWgSql<FeatureApi>("SELECT Id, Nazwa FROM Cecha").ToDictionary(x => x.Id, x => x.Nazwa);
            foreach (var p in wynik.VirtualProducts)
            {
                Console.WriteLine($"Wirtualny {p.Kod} [{p.Id}] z {p.bazoweID}: {p.Nazwa}; cechy: {string.Join(", ", p.IdCechPRoduktu.Select(x => nazwyCech[x]))}; "
                    + $"jednostki: {string.Join(" ", (p.Jednostki ?? new List<JednostkaProduktu>()).Select(x => $"{x.Nazwa}:{x.Przelicznik:0.##}"))}; "
                    + $"zdjęcie: {p.ZdjecieGlowne?.GetRelativePath()}; {p.PopupKomunikat}");
            }

            // Only lines of documents whose KlientId is the chosen client's are selected, through
            // the join on DokumentId.
            var pozycje = dane.PobierzWgSql<HistoriaDokumentuProdukt>(
                "SELECT p.* FROM HistoriaDokumentuProdukt p JOIN HistoriaDokumentu d ON d.Id = p.DokumentId WHERE d.KlientId = @Id", new { klient.Id });
            // The list is passed by ref, so the provider may replace it; the lines are printed as
            // ProduktIdxIlosc after the call.
            provider.PoprawProduktyNaDokumentach(klient, ref pozycje);
            Console.WriteLine($"Pozycje dokumentów klienta po poprawie: {string.Join(", ", pozycje.Select(x => $"{x.ProduktId}x{x.Ilosc}"))}");
        }
    }
}
