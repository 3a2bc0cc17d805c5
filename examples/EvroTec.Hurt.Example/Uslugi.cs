/*
 * Runs a chosen set of site services against the platform's data, each section resolving its own
 * services from the container and sharing one data access object. The newsletter section
 * subscribes client 1, unsubscribes with a wrong key and then the real one, turns consent back on
 * and ends campaign 1 twice. The export section writes products and clients to CSV files and
 * prints them. The remaining sections print products with replacements, towns that the TNT
 * provider returns for a postal code, and whether Polish postal codes are found in the CSV file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.Importy;
using EvroTec.Hurt.Core.Maile;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Custom;
using EvroTec.Hurt.Model.DaneObiektuAdmina;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using Unity;
using Klient = EvroTec.Hurt.Core.Klient;
using ProduktKlienta = EvroTec.Hurt.Core.ProduktKlienta;

namespace EvroTec.Hurt.Example
{
    /// <summary>
    /// Usługi strony: newsletter klienta 1 (zapis adresu, wypisanie kluczem, zgoda, kampania 1 wysłana), eksport produktów
    /// i klientów do CSV, zamienniki produktów, miasta kodu pocztowego z TNT, kody pocztowe adresów z pliku CSV.
    /// Użycie: uslugi [newsletter|eksport|zamienniki|tnt|kody ...] (bez argumentów wszystkie).
    /// </summary>
    public static class Uslugi
    {
        public static void Uruchom(IUnityContainer kontener, string[] args)
        {
            // With no arguments every section runs; otherwise a section runs only when its exact,
            // case-sensitive name is among the arguments, so "uslugi eksport tnt" runs two
            // sections.
            bool Czy(string nazwa) => args.Length == 0 || args.Contains(nazwa);
            var dane = kontener.Resolve<IDaneDostep>();

            if (Czy("newsletter"))
            {
                var newsletter = kontener.Resolve<NewsletterBLL>();
                var klient = dane.PobierzPojedynczy<Klient>(1L);
                // The request context has the default language from configuration, a fixed IP and
                // no logged-in client or basket, as for an anonymous visitor.
                var zadanie = new ZadanieStrony { AktualnyJezyk = new LanguageDto { Id = kontener.Resolve<IConfigBLL>().JezykIDDomyslny }, IpAddress = "10.0.0.7" };
                // The client's address goes in twice and is followed by a string with no @ sign,
                // so the output shows the result for a repeat and for a malformed address.
                foreach (var email in new[] { klient.Email, klient.Email, "bez-malpy.example.pl" })
                {
                    Console.WriteLine($"Zapis {email}: {newsletter.ZapiszDoNewslettera(email, zadanie.IpAddress, zadanie)}");
                }
                // The real key comes from the client's Id and email; the wrong key is tried first,
                // so the consent printed after it can be compared with the one printed after the
                // real key.
                var klucz = kontener.Resolve<IClientProvider>().GetNewsletterResignKey(klient.Id, klient.Email);
                foreach (var k in new[] { "zly-klucz", klucz })
                {
                    var wynik = newsletter.Wypisz(klient.Email, k);
                    // The client is reloaded on each pass because the object loaded above still
                    // holds the consent from before these calls.
                    Console.WriteLine($"Wypisanie kluczem {k}: {wynik.Item2.Wiadomosc}; zgoda klienta: {dane.PobierzPojedynczy<Klient>(klient.Id).ZgodaNaNewsletter}");
                }
                newsletter.Zapisz(dane.PobierzPojedynczy<Klient>(klient.Id));
                Console.WriteLine($"Zgoda po włączeniu: {dane.PobierzPojedynczy<Klient>(klient.Id).ZgodaNaNewsletter}");
                // Two passes end campaign 1 twice, printing the status before and after each call,
                // so the second pass shows what the call does to the status the first pass left.
                for (int i = 0; i < 2; i++)
                {
                    var przed = dane.PobierzPojedynczy<NewsletterKampania>(1).Status;
                    newsletter.ZakonczWysylanie(1, zadanie);
                    Console.WriteLine($"Kampania 1: {przed} -> {dane.PobierzPojedynczy<NewsletterKampania>(1).Status}");
                }
            }

            if (Czy("eksport"))
            {
                var eksport = EksportObiektow.PobierzInstancje;
                // The export delegates are generated before either file is built.
                eksport.WygenerujDelegatyEksportu();
                var produkty = dane.Pobierz<ProduktBazowy>().ToList();
                // The objects are ProduktBazowy, but the column properties are looked up on
                // ProduktKlienta, so every listed name must exist on that type.
                Eksportuj(eksport, typeof(ProduktBazowy), typeof(ProduktKlienta), produkty, "eksport-produkty.csv", "Id", "Kod", "Nazwa", "Jednostki", "IdCechPRoduktu", "IloscLaczna", "CenyPoziomy");
                Eksportuj(eksport, typeof(Klient), typeof(Klient), dane.Pobierz<Klient>().ToList(), "eksport-klienci.csv", "Id", "Nazwa", "Email", "Kategorie", "Adresy");
            }

            if (Czy("zamienniki"))
            {
                var zamienniki = kontener.Resolve<IZamiennikiDostep>();
                Console.WriteLine($"Produkty z zamiennikami: {string.Join(", ", zamienniki.PobierzProduktyZzamiennikami().OrderBy(x => x))}");
                foreach (var produkt in dane.Pobierz<ProduktBazowy>())
                {
                    var id = zamienniki.PobierzZamiennikiDlaProduktu(TypProduktuDoWiswietlania.Zamiennik, produkt);
                    // An Id with no product in the database gives a null code, which string.Join
                    // prints as an empty entry.
                    Console.WriteLine($"Zamienniki {produkt.Kod}: {string.Join(", ", id.OrderBy(x => x).Select(x => dane.PobierzPojedynczy<ProduktBazowy>(x)?.Kod))}");
                }
            }

            if (Czy("tnt"))
            {
                var miasta = kontener.Resolve<IZewnetrznyProviderMiast>();
                // The empty code is included so the output shows how the provider answers a
                // missing code.
                foreach (var kod in new[] { "05-500", "99-999", "" })
                {
                    Console.WriteLine($"TNT miasta PL '{kod}': {string.Join(", ", miasta.PobierzListeMiast(kod, "PL").Keys)}");
                }
            }

            if (Czy("kody"))
            {
                var kody = kontener.Resolve<IPostalCodeFromCsvProvider>();
                foreach (var kod in new[] { "05-500", "31-000", "brak" })
                {
                    var adres = new AddressDto { Country = new CountryDto { Symbol = "PL" }, PostalCode = kod };
                    Console.WriteLine($"Kod PL {kod} w pliku: {kody.IsPostalCodeInFile(adres)}");
                }
            }
        }

        /// <summary> Kolumny eksportu to pola typu kolumn; plik zapisany w katalogu bieżącym i wypisany. </summary>
        private static void Eksportuj<T>(EksportObiektow eksport, Type typ, Type typKolumn, List<T> obiekty, string plik, params string[] pola)
        {
            // Each name is matched exactly against the public properties of the column type, and
            // columns keep the order of the arguments; a name with no match makes First throw
            // InvalidOperationException.
            var kolumny = pola.Select(x => new PoleObiektu_Opis(typKolumn.GetProperties().First(p => p.Name == x))).ToList();
            // The file lands in the current directory, replaces any earlier one of the same name,
            // and is then read back and printed.
            File.WriteAllText(plik, eksport.StworzZawartoscPliku(typ, obiekty.Cast<object>().ToList(), kolumny));
            Console.WriteLine($"{plik}:");
            Console.Write(File.ReadAllText(plik));
        }

        /// <summary> Kontekst żądania strony: język, klient (niezalogowany) i adres IP. </summary>
        private class ZadanieStrony : IEvrotecHelper
        {
            public LanguageDto AktualnyJezyk { get; set; }

            public IKlient AktualnyKlient => null;

            public Core.ModelBLL.KoszykBll AktualnyKoszyk => null;

            public string IpAddress { get; set; }
        }
    }
}
