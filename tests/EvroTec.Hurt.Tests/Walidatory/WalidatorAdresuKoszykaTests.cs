/*
 * Checks the ZewnetrznyWalidatorAdresuKoszyka basket rule end to end. The rule is configured from
 * a Zadanie row to use the TNT address validator. Two addresses share postal code 05-500 but
 * differ in city. With the wrong one the basket cannot be finalised and no order is written; after
 * switching to the right one the order is placed with that address.
 */
using System.Linq;
using EvroTec.Hurt.Core.BLL.Exceptions;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Core.Parametry;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Tests.Moduly;
using EvroTec.Hurt.Tests.Start;
using Unity;
using Xunit;

namespace EvroTec.Hurt.Tests.Walidatory
{
    /// <summary>
    /// Reguła koszyka ZewnetrznyWalidatorAdresuKoszyka z kontenera startu: adres koszyka sprawdzany walidatorem TNT (stubs/TNT).
    /// </summary>
    public class WalidatorAdresuKoszykaTests
    {
        [Fact]
        public void BasketWithAWrongAddressCarriesTheValidatorsMessageAndIsRefusedThenOrderedOnceTheAddressIsRight()
        {
            // The value is discarded; only the read of StandIny.TntUrl, before the container is
            // built, has any effect.
            var _ = StandIny.TntUrl;
            using (var baza = new StartTestowy())
            {
                // @login and @haslo are bound from the anonymous object passed as the second
                // argument. The doubled quotes in the verbatim string give the JSON its inner
                // quotes around the validator type.
                baza.Wykonaj(@"INSERT INTO Klient (Id, Nazwa, JezykId, Aktywny) VALUES (1, 'Hurtownia', 1, 1);
                    INSERT INTO Jednostka (Id, Nazwa) VALUES (1, 'szt');
                    INSERT INTO Produkt (Id, Nazwa, Kod, Vat) VALUES (1, 'Kabel', 'KAB-1', 23);
                    INSERT INTO ProduktJednostka (ProduktId, JednostkaId, PrzelicznikIlosc, Zaokraglenie, Podstawowa) VALUES (1, 1, 1, 0, 1);
                    INSERT INTO FlatCeny (KlientId, ProduktId, CenaNettoDokladna, CenaHurtowaNetto, WalutaId) VALUES (1, 1, 9, 10, 1);
                    INSERT INTO Kraje (Id, Nazwa, Symbol) VALUES (1, 'Polska', 'PL');
                    INSERT INTO Adres (Id, Street, PostalCode, City, CountryId) VALUES (1, 'Polna 3', '05-500', 'Kraków', 1), (2, 'Polna 3', '05-500', 'Piaseczno', 1);
                    INSERT INTO Ustawienie (Id, Symbol, Wartosc) VALUES ('TNTValidatorNazwaUzytkownika', 'TNTValidatorNazwaUzytkownika', @login),
                        ('TNTValidatorHaslo', 'TNTValidatorHaslo', @haslo);
                    INSERT INTO Zadanie (TypZadania, TypWlasciwy, Nazwa, ParametryDynamiczne) VALUES ('RegulaKoszyka',
                        'EvroTec.Hurt.Core.BLL.WalidatoryAdresow.ZewnetrznyWalidatorAdresuKoszyka, EvroTec.Hurt.Core', 'Adres TNT',
                        '{Aktywne:True,Walidator:""EvroTec.Hurt.Core.BLL.WalidatoryAdresow.TNTZewnetrznyWalidatorAdresow,EvroTec.Hurt.Core""}');",
                    new { login = StandIny.TntLogin, haslo = StandIny.TntHaslo });
                // Both builds run after the seed, so the settings and the Zadanie row are present
                // when they run.
                baza.Start.ZbudujKonfiguracje();
                baza.Start.ZbudujModuly();
                var koszyki = baza.Start.Kontener.Resolve<IKoszykiDostep>();
                var klient = baza.Start.Kontener.Resolve<IClientManager>().Pobierz(1, null);
                // Creates a basket named "Test" and loads it by the returned id.
                var koszyk = koszyki.GetBasket(klient, koszyki.StworzNowyKoszyk(klient, "Test"));
                koszyki.SprawdzIDodajProduktDoKoszyka(new[] { new ParametryDodawaniaProduktuDoKoszyka { IdProduktu = 1, Ilosc = 2, IdJednostki = 1, TypPozycji = TypPozycjiKoszyka.Standardowy } },
                    koszyk, klient, 1);
                // The address change takes effect only once UaktualnijKoszyk saves it.
                koszyk.AdresId = 1;
                koszyki.UaktualnijKoszyk(koszyk, klient, false);

                // Reloading gives the validation flag and messages for the saved address.
                koszyk = koszyki.GetBasket(klient, koszyk.Id);
                Assert.False(koszyk.MoznaFinalizowacKoszyk);
                Assert.Equal("Proszę poprawić adres wybrany w koszyku. Nie zgadza się kod pocztowy względem wpisanego państwa i miasta.",
                    Assert.Single(koszyk.Komunikaty).Wiadomosc);
                // Finalisation refuses the basket, and the next line shows no Zamowienie row was
                // written.
                Assert.Throws<ExceptionKoszykiDostep>(() => koszyki.FinalizacjaKoszyka(koszyk, klient, null, out var brak));
                Assert.Empty(baza.Dane.PobierzWgSql<long>("SELECT Id FROM Zamowienie"));

                koszyk.AdresId = 2;
                koszyki.UaktualnijKoszyk(koszyk, klient, false);
                koszyk = koszyki.GetBasket(klient, koszyk.Id);
                Assert.True(koszyk.MoznaFinalizowacKoszyk);
                Assert.Empty(koszyk.Komunikaty);
                // The order id comes back through the out parameter and is used to check the
                // stored address text.
                Assert.Equal("Twoje zamówienie zostało wysłane", koszyki.FinalizacjaKoszyka(koszyk, klient, null, out var id));
                Assert.Contains("Piaseczno", baza.Dane.PobierzWgSql<string>("SELECT Adres FROM Zamowienie WHERE Id = @id", new { id }).Single());
            }
        }
    }
}
