/*
 * Integration tests that resolve the services behind the cart from the start container over a
 * fresh database: client products with units, prices and stock, client profile values, awaited
 * products, one-time addresses and upload checks. Baza seeds the rows shared by the first two
 * tests; the upload test needs no rows and starts from an empty StartTestowy.
 */
using System;
using System.IO;
using System.Linq;
using EvroTec.Hurt.Core;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Tests.Start;
using Unity;
using Xunit;

namespace EvroTec.Hurt.Tests.Koszyk
{
    /// <summary> Usługi, na których stoi koszyk, z kontenera startu na nowej bazie. </summary>
    public class UslugiKoszykaTests
    {
        /// <summary>
        /// Produkty 1 i 2 (szt., karton = 12 szt.), klient 7 z magazynem MAG1 i cenami płaskimi produktu 1 (w EUR) i 3;
        /// produkt 2 nie ma ceny, produkt 3 nie jest w ofercie.
        /// </summary>
        private static StartTestowy Baza()
        {
            var baza = new StartTestowy();
            // Client 8's price row gives product 2 a price only for another client, and the 100
            // units in MAG2 lie outside client 7's warehouses.
            baza.Wykonaj(@"INSERT INTO Produkt (Id, Nazwa, Kod, Widoczny) VALUES (1, 'Śruba', 'S1', 1), (2, 'Nakrętka', 'N1', 1), (3, 'Stara', 'X', 0);
                INSERT INTO Jednostka (Id, Nazwa) VALUES (1, 'szt.'), (2, 'karton');
                INSERT INTO ProduktJednostka (ProduktId, JednostkaId, PrzelicznikIlosc, Zaokraglenie, Podstawowa) VALUES (1, 1, 1, 0, 1), (1, 2, 12, 0, 0), (2, 1, 1, 2, 1);
                INSERT INTO Magazyn (Id, Symbol) VALUES (1, 'MAG1'), (2, 'MAG2');
                INSERT INTO ProduktStan (ProduktId, MagazynId, Stan) VALUES (1, 1, 30), (1, 2, 100);
                INSERT INTO Waluta (Id, WalutaB2b) VALUES (5, 'EUR');
                INSERT INTO FlatCeny (KlientId, ProduktId, CenaNettoDokladna, CenaHurtowaNetto, WalutaId) VALUES (7, 1, 8.125, 10, 5), (7, 3, 1, 1, 5), (8, 2, 4, 5, 5);
                INSERT INTO Klient (Id, Nazwa, JezykId, DostepneMagazyny) VALUES (7, 'Hurtownia', 1, '[MAG1]');");
            return baza;
        }

        [Fact]
        public void ProduktKlientaMaJednostkiCeneKlientaIStanJegoMagazynow()
        {
            using (var baza = Baza())
            {
                var kontener = baza.Start.Kontener;
                // The stored JSON text of DostepneMagazyny comes back as a string list.
                var klient = kontener.Resolve<IClientManager>().Pobierz(7);
                Assert.Equal(new[] { "MAG1" }, klient.DostepneMagazyny);

                var produkt = baza.Dane.PobierzPojedynczy<ProduktKlienta>(1L, 1, klient);
                Assert.Equal(12m, produkt.Jednostki.Single(x => x.Nazwa == "karton").Przelicznik);
                Assert.Equal("szt.", produkt.JednostkaPodstawowa.Nazwa);
                // Only MAG1 stock counts: 30, not 130 across both warehouses.
                Assert.Equal(30m, produkt.IloscLaczna);
                Assert.Equal(8.125m, produkt.FlatCeny.CenaNettoDokladna);
                Assert.Equal(8.12m, produkt.FlatCeny.CenaNetto.Wartosc); // jak FlatPriceSync.CenaNetto: decimal.Round
                Assert.Equal("EUR", produkt.FlatCeny.CenaHurtowaNetto.Waluta);
                // Discount from exact net against wholesale net: (10 - 8.125) / 10 * 100 = 18.75.
                Assert.Equal(18.75m, produkt.FlatCeny.Rabat);

                var lista = baza.Dane.Pobierz<ProduktKlienta>(1, klient).ToDictionary(x => x.Id);
                Assert.Equal(2, lista[1].Jednostki.Count);
                // Product 2 is listed but has no flat price.
                Assert.Null(lista[2].FlatCeny);

                var produktyKlienta = kontener.Resolve<IProduktyKlienta>();
                // Only product 1 counts: product 2 has no price and product 3 is not visible.
                Assert.Equal(new long[] { 1 }, produktyKlienta.PobierzIdProduktowRzeczywiscieDostepnychDlaKlienta(klient));
                Assert.Equal(new long[] { 1 }, produktyKlienta.PobieranieProduktowKlienta_jakoSlownik(klient, 1).Keys);

                var produktyBazowe = kontener.Resolve<IProduktyBazowe>();
                Assert.True(produktyBazowe.MoznaDodacDoKoszyka(produkt, out _, out _));
                // The unpriced product is refused with the message checked below.
                Assert.False(produktyBazowe.MoznaDodacDoKoszyka(lista[2], out string komunikat, out _));
                Assert.Equal("Brak ceny produktu dla klienta", komunikat);
            }
        }

        [Fact]
        public void ProfilUlubioneIAdresJednorazowyKlienta()
        {
            using (var baza = Baza())
            {
                var kontener = baza.Start.Kontener;
                var klient = kontener.Resolve<IClientManager>().Pobierz(7);
                // A default of true for logged-in clients, client 7's own false, and a one-time
                // address -4 linked to client 7.
                baza.Wykonaj(@"INSERT INTO ClientDefaultProfile (Type, Additional, Value, ForLoggedIn) VALUES ('PokazujCenyBrutto', '', 'true', 1);
                    INSERT INTO ProfilKlienta (KlientId, TypUstawienia, Dodatkowe, Wartosc) VALUES (7, 'PokazujCenyBrutto', '', 'false');
                    INSERT INTO Adres (Id, City) VALUES (-4, 'Kraków');
                    INSERT INTO KlientAdres (KlientId, AdresId, OneTimeAddress) VALUES (7, -4, 1);");

                var profil = kontener.Resolve<IProfilKlientaDostep>();
                // The client's false wins; after UsunWartosc the default true shows, not the false
                // passed as fallback.
                Assert.False(profil.PobierzWartosc<bool>(klient, TypUstawieniaKlienta.PokazujCenyBrutto, null, false));
                profil.UsunWartosc(klient, TypUstawieniaKlienta.PokazujCenyBrutto, null);
                Assert.True(profil.PobierzWartosc<bool>(klient, TypUstawieniaKlienta.PokazujCenyBrutto, null, false));

                var klienci = kontener.Resolve<IClientProvider>();
                // Adding the same product twice still leaves one awaited entry.
                klienci.AddProductToAwaited(7, 1);
                klienci.AddProductToAwaited(7, 1);
                Assert.Equal(new long[] { 1 }, klienci.GetAllAwaitedProductForClient(7));
                klienci.RemoveProductFromAwaited(7, 1);
                Assert.Empty(klienci.GetAllAwaitedProductForClient(7));

                var adresy = kontener.Resolve<IAddress2Provider>();
                var adres = adresy.GetSingle(-4, 1);
                Assert.True(adres.OneTimeAddress);
                Assert.Equal("Kraków", adres.City);
                // The call with true already leaves no client link; after the call without the
                // flag GetSingle returns null.
                adresy.Delete(klient, -4, true);
                Assert.Empty(adresy.GetClientAddresses(x => x.ByAddressId(-4)));
                adresy.Delete(klient, -4);
                Assert.Null(adresy.GetSingle(-4, 1));
            }
        }

        [Fact]
        public void PlikKoszykaPrzyjmowanyTylkoZRozszerzeniemDozwolonymDlaTypuUploadu()
        {
            using (var baza = new StartTestowy())
            using (var strumien = new MemoryStream(new byte[] { 1 }))
            {
                var upload = baza.Start.Kontener.Resolve<IUploadProvider>();
                // The extension check ignores case, but Extension keeps the client's .PDF.
                Assert.Equal(".PDF", upload.ReturnValidFileToUpload(TypUploadu.UPLOAD_Z_KOSZYKA, strumien, 1, "zamowienie.PDF").Extension);
                Assert.Throws<ArgumentException>(() => upload.ReturnValidFileToUpload(TypUploadu.UPLOAD_Z_KOSZYKA, strumien, 1, "skrypt.exe"));
                // .docx is allowed for plain cart uploads but not for cart uploads to an order.
                Assert.Throws<ArgumentException>(() => upload.ReturnValidFileToUpload(TypUploadu.UPLOAD_Z_KOSZYKA_DO_ZAMOWIENIA, strumien, 1, "etykieta.docx"));
            }
        }
    }
}
