/*
 * IKoszykiDostep creates and rereads the basket and changes quantities, while IBasketBrokerApi
 * adds and removes items by key type, using a ClientDto built from the loaded Klient. After the
 * broker calls, the basket is fetched again with GetBasket before it is read or printed. A missing
 * client ends the run before any basket is created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core;
using EvroTec.Hurt.Core.Brokers.Interfaces;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Api;
using EvroTec.Hurt.Model.Api.Logic;
using EvroTec.Hurt.Model.Api.Part;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Exceptions;
using Unity;

namespace EvroTec.Hurt.Example
{
    /// <summary>
    /// Część "koszyk": nowy koszyk klienta, pozycje dodane przez API po Id, kodzie kreskowym i kodzie produktu (jeden kod
    /// nieznany), zmiana ilości pozycji i usunięcie pozycji; po dodaniu i po zmianach wypisuje pozycje i wartości koszyka.
    /// Użycie: koszyk [Id klienta] [Id produktu] [kod kreskowy] [kod] [nieznany kod] (domyślnie: 1 1 5900000000022 KAB-3 BRAK-9)
    /// </summary>
    public static class Koszyk
    {
        public static void Uruchom(IUnityContainer kontener, string[] args)
        {
            string Arg(int i, string domyslny) => args.Length > i ? args[i] : domyslny;
            var koszyki = kontener.Resolve<IKoszykiDostep>();
            var broker = kontener.Resolve<IBasketBrokerApi>();
            // long.Parse throws FormatException on a non-numeric client Id; the null check below
            // covers an Id with no client.
            var klient = kontener.Resolve<IDaneDostep>().PobierzPojedynczy<Klient>(long.Parse(Arg(0, "1")));
            if (klient == null)
            {
                Console.WriteLine("Brak klienta o Id " + Arg(0, "1") + " - wstaw wiersze z README i uruchom ponownie.");
                return;
            }
            var klientApi = new ClientDto { Id = klient.Id, LanguageId = klient.JezykId };

            var koszyk = koszyki.GetBasket(klient, koszyki.StworzNowyKoszyk(klient, "Przykład"));
            Console.WriteLine($"Koszyk {koszyk.Id} klienta {klient.Id} ({klient.Nazwa})");
            // The four additions use the product Id, the barcode and two codes; the fourth default
            // is the unknown code, so its lookup is expected to end in the catch below.
            foreach (var (typ, klucz) in new[] { (ApiProductKeyType.Id, Arg(1, "1")), (ApiProductKeyType.Barcode, Arg(2, "5900000000022")),
                         (ApiProductKeyType.Kod, Arg(3, "KAB-3")), (ApiProductKeyType.Kod, Arg(4, "BRAK-9")) })
            {
                try
                {
                    // Each key is added as one item with quantity 2.5 and a default
                    // CreateBasketConfigApi; the returned messages are joined with "; " into one
                    // line.
                    var komunikaty = broker.AddBasketItems(koszyk, typ, new List<BasketItemAddition> { new BasketItemAddition { Key = klucz, Quantity = 2.5m } },
                        klientApi, klient.JezykId, new CreateBasketConfigApi());
                    Console.WriteLine($"Dodano {typ} {klucz} x 2.5: " + string.Join("; ", komunikaty.Select(x => $"[{x.Type}] {x.Message}")));
                }
                catch (ObjectNotFoundException wyjatek)
                {
                    Console.WriteLine($"Ostrzeżenie {typ} {klucz}: {wyjatek.Message}");
                }
            }
            koszyk = koszyki.GetBasket(klient, koszyk.Id);
            Wypisz(koszyk);

            // First throws InvalidOperationException if no addition succeeded.
            var pierwsza = koszyk.BasketItems.First();
            // The change line copies the first item's product, base product, unit and item type
            // with quantity 4; the five out values are discarded and the returned basket replaces
            // the local one.
            koszyk = koszyki.ZmienPozycjeKoszyka(new List<KoszykPozycje> { new KoszykPozycje(pierwsza.ProduktId, pierwsza.ProduktBazowyId, 4, pierwsza.JednostkaId, koszyk.Id)
                { TypPozycji = pierwsza.TypPozycji } }, klient, out _, out _, out _, out _, out _, koszyk);
            Console.WriteLine($"Dodano 4 do pozycji {pierwsza.Produkt.Kod}: ilość {koszyk.ProductsIdsVsQuantities[pierwsza.ProduktId]}");
            // The last item is taken from the basket that ZmienPozycjeKoszyka returned and is
            // removed through the broker by its product code.
            var ostatnia = koszyk.BasketItems.Last();
            broker.RemoveBasketItems(koszyk, ApiProductKeyType.Kod, new List<string> { ostatnia.Produkt.Kod }, klientApi);
            Console.WriteLine($"Usunięto pozycję {ostatnia.Produkt.Kod}");
            Wypisz(koszyki.GetBasket(klient, koszyk.Id));
        }

        private static void Wypisz(KoszykBll koszyk)
        {
            foreach (var p in koszyk.BasketItems)
            {
                // The unit name comes from the product's unit whose Id matches JednostkaId; with
                // no match it is null and prints as blank padding.
                var jednostka = p.Produkt.Jednostki.FirstOrDefault(x => x.Id == p.JednostkaId)?.Nazwa;
                // Alignments pad the columns: {p.Ilosc,6} prints 2.5 as "   2.5", and the discount
                // format 0.## prints 5 as "5" and 12.5 as "12.5".
                Console.WriteLine($"  {p.Produkt.Kod,-8} {p.Produkt.Nazwa,-20} {p.Ilosc,6} {jednostka,-4} cena hurtowa {p.Produkt.FlatCeny.CenaHurtowaNetto.Wartosc,6:0.00}"
                    + $" rabat {p.Produkt.FlatCeny.Rabat:0.##}% cena {p.CenaNetto,6:0.00} netto {p.WartoscNetto,6:0.00} brutto {p.WartoscBrutto,6:0.00} (VAT {p.Produkt.Vat}%)");
            }
            // A basket without BasketCurrency leaves the currency name empty in the totals lines.
            var waluta = koszyk.BasketCurrency?.NameB2B;
            Console.WriteLine($"  Bez rabatu: netto {koszyk.TotalWholesaleNetValueWithoutDiscount.Wartosc:0.00} brutto {koszyk.TotalWholesaleGrossValueWithoutDiscount.Wartosc:0.00} {waluta}");
            Console.WriteLine($"  Z rabatem:  netto {koszyk.TotalWholesaleNetValueWithDiscount.Wartosc:0.00} VAT {koszyk.TotalVatValueWithDiscount.Wartosc:0.00} brutto {koszyk.TotalWholesaleGrossValueWithDiscount.Wartosc:0.00} {waluta}");
            Console.WriteLine($"  Dostawa netto {koszyk.DeliveryNetValue.Wartosc:0.00}; razem netto {koszyk.TotalNetValue.Wartosc:0.00} brutto {koszyk.TotalGrossValue.Wartosc:0.00} {waluta}; waga {koszyk.TotalWeight} kg");
        }
    }
}
