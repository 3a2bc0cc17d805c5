/*
 * Calls the FedEx and TNT address validators directly, without the container. Each is given
 * credentials from StandIny and a faked basket that carries only an address. Each is checked for a
 * true result with a null message, and for a false result with its own error text.
 */
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.BLL.WalidatoryAdresow;
using EvroTec.Hurt.Core.BLL.WalidatoryAdresow.FedEx;
using EvroTec.Hurt.Core.BLL.WalidatoryAdresow.FedEx.Models;
using EvroTec.Hurt.Core.BLL.ZewnetrznePolaczenia;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Tests.Moduly;
using FakeItEasy;
using Xunit;

namespace EvroTec.Hurt.Tests.Walidatory
{
    /// <summary>
    /// Walidatory adresu koszyka przeciw stand-inom stubs/FedEx i stubs/TNT (adresy z FedExUrl i TntUrl w App.config testów).
    /// </summary>
    public class WalidatoryAdresowTests
    {
        /// <summary>
        /// FakeItEasy gives read/write properties of a fake ordinary property behaviour, so Adres
        /// returns the value assigned here. Country holds only its symbol.
        /// </summary>
        private static IKoszykiBLL Koszyk(string kraj, string kodPocztowy, string miasto)
        {
            var koszyk = A.Fake<IKoszykiBLL>();
            koszyk.Adres = new AddressDto { Country = new CountryDto { Symbol = kraj }, PostalCode = kodPocztowy, City = miasto };
            return koszyk;
        }

        [Fact]
        public void FedExAcceptsAKnownPostalCodeAndGivesFedExErrorForAnUnknownOne()
        {
            // The value is discarded; only the read of StandIny.FedExUrl, before the validator is
            // built, has any effect.
            var _ = StandIny.FedExUrl;
            var walidator = new FedExExternalAddressValidator(new FedExConfig { FedExClientId = StandIny.FedExKlient, FedexSecretKey = StandIny.FedExSekret });

            Assert.True(walidator.PoprawnyAdres(Koszyk("PL", "00-001", "Warszawa"), out var komunikat));
            Assert.Null(komunikat);
            // On rejection the out message is FedEx's own text, naming the code and country.
            Assert.False(walidator.PoprawnyAdres(Koszyk("PL", "99-999", "Warszawa"), out komunikat));
            Assert.Equal("Postal code 99-999 is not valid for country PL.", komunikat);
        }

        [Fact]
        public void TntAcceptsATownOfThePostcodeAndRejectsAnotherTown()
        {
            var _ = StandIny.TntUrl;
            // The connection gets only the two TNT credentials from ConfigBLL.
            var konfiguracja = new ConfigBLL { TNTValidatorNazwaUzytkownika = StandIny.TntLogin, TNTValidatorHaslo = StandIny.TntHaslo };
            var walidator = new TNTZewnetrznyWalidatorAdresow(new TNTZewnetrznePolaczenie(konfiguracja));

            Assert.True(walidator.PoprawnyAdres(Koszyk("PL", "05-500", "Piaseczno"), out var komunikat));
            Assert.Null(komunikat);
            // Same postal code with another city is rejected with the Polish message, the same
            // text the basket rule shows.
            Assert.False(walidator.PoprawnyAdres(Koszyk("PL", "05-500", "Kraków"), out komunikat));
            Assert.Equal("Proszę poprawić adres wybrany w koszyku. Nie zgadza się kod pocztowy względem wpisanego państwa i miasta.", komunikat);
        }
    }
}
