/*
 * Tests the static address and file helpers by calling each one on concrete input and asserting
 * the exact result. The areas covered are phone cleaning, trimming address fields to configured or
 * default limits, email validation, choosing a file encoding, base64 file round trips with MIME
 * and name detection, site-relative paths, and spotting Polish letters. Only the file test touches
 * the disk; it uses a unique temporary folder that it deletes afterwards.
 */
using System;
using System.IO;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Api.SdkModel.Sync.Config;
using EvroTec.Hurt.Api.SdkModel.Sync.Config.Part;
using EvroTec.Hurt.Helpers;
using EvroTec.Hurt.Model.Enums;
using Xunit;

namespace EvroTec.Hurt.Tests.Helpers
{
    public class AddressAndFileTests
    {
        [Fact]
        public void CleanPhoneNumber_StripsSeparatorsAndNullsBlank()
        {
            // Parentheses, hyphens and spaces are removed and the leading plus is kept, giving
            // "+48600100200".
            var adres = new AddressDto { Phone = "(+48) 600-100 200" };
            AddressHelper.CleanPhoneNumber(adres);
            Assert.Equal("+48600100200", adres.Phone);

            // Text made only of whitespace is expected to become null rather than an empty string.
            adres.Phone = "  ";
            AddressHelper.CleanPhoneNumber(adres);
            Assert.Null(adres.Phone);
        }

        [Fact]
        public void CutToLongAddressStringFields_UsesConfiguredLimitsCappedByDefaults()
        {
            // Name has a configured limit of 5, so "Hurtownia Nowak" becomes "Hurto". Street is
            // configured as 500, yet the 80-character street ends up 70 long, so a default cap of
            // 70 wins over the larger setting.
            var config = new ConfigSyncBase { AddressConfig = new AddressConfigSync { Nazwa_MaksymalnaIloscZnakow = 5, Ulica_MaksymalnaIloscZnakow = 500 } };
            var adres = new AddressDto
            {
                Name = "Hurtownia Nowak", Street = new string('u', 80), HomeNumber = "123456789", PostalCode = "00-950 Warszawa", City = "Miasto", Email = "a@b.pl"
            };

            AddressHelper.CutToLongAddressStringFields(adres, config);

            Assert.Equal("Hurto", adres.Name);
            Assert.Equal(70, adres.Street.Length);
            // No limits are configured for these fields, so defaults apply: the 9-character house
            // number is cut to 8, and the postal code to 10 characters ("00-950 War"). The
            // 6-character city is kept whole.
            Assert.Equal("12345678", adres.HomeNumber);
            Assert.Equal("00-950 War", adres.PostalCode);
            Assert.Equal("Miasto", adres.City);
        }

        [Theory]
        [InlineData("jan.kowalski@firma.pl", 0, true)]
        [InlineData("jan.kowalski@firma.pl", 10, false)]
        [InlineData("to nie jest adres", 0, false)]
        [InlineData("", 0, false)]
        public void EmailIsValid_ChecksFormatAndLength(string email, int maxLength, bool oczekiwany)
        {
            Assert.Equal(oczekiwany, AddressHelper.EmailIsValid(email, maxLength));
        }

        [Fact]
        public void GetEncodingForFile_ChoosesEncodingAndForcesNoBomForEpp()
        {
            // A UTF-8 byte order mark is 3 bytes. The "epp" extension removes it even when UTF_BOM
            // is asked for.
            Assert.Equal(3, FileHelper.GetEncodingForFile(KodowaniePlikow.UTF_BOM).GetPreamble().Length);
            Assert.Empty(FileHelper.GetEncodingForFile(KodowaniePlikow.UTF_BOM, "epp").GetPreamble());
            Assert.Empty(FileHelper.GetEncodingForFile(KodowaniePlikow.UTF_No_BOM).GetPreamble());
            // ANSI is expected to map to code page 1250.
            Assert.Equal(1250, FileHelper.GetEncodingForFile(KodowaniePlikow.ANSI).CodePage);
        }

        [Fact]
        public void Files_RoundTripThroughBase64AndReadWithMimeType()
        {
            // A unique folder per run; the "a" subfolder does not exist yet, so Base64ToFile must
            // create missing directories.
            var katalog = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            var plik = Path.Combine(katalog, "a", "faktura.pdf");
            try
            {
                FileHelper.Base64ToFile(Convert.ToBase64String(new byte[] { 1, 2, 3 }), plik);
                // "AQID" is the base64 text of bytes 1, 2, 3.
                Assert.Equal("AQID", FileHelper.FileToBase64(plik));

                var zawartosc = FileHelper.PobierzInstancje.PobierzZawartoscPliku(plik, out var mime, out var nazwa);
                Assert.Equal(new byte[] { 1, 2, 3 }, zawartosc);
                // The MIME type and name come from the file path, here the ".pdf" extension.
                Assert.Equal("application/pdf", mime);
                Assert.Equal("faktura.pdf", nazwa);

                File.WriteAllBytes(plik, new byte[0]);
                // Assert.Throws needs the exact type, so an empty file and a missing file must
                // both raise a plain Exception.
                Assert.Throws<Exception>(() => FileHelper.FileToBase64(plik));
                Assert.Throws<Exception>(() => FileHelper.FileToBase64(plik + ".brak"));
            }
            finally
            {
                // The recursive delete removes the nested folder and file even when an assertion
                // has failed.
                Directory.Delete(katalog, true);
            }
        }

        [Fact]
        public void GetRelativePath_GivesSiteUrlPath()
        {
            Assert.Equal("/Zdjecia/moje zdjecie.png", PlikiHelper.GetRelativePath("/var/www/site/Zdjecia/moje zdjecie.png", "/var/www/site"));
            // By default the space stays as it is; passing false gives the URL-escaped "%20".
            Assert.Equal("/Zdjecia/moje%20zdjecie.png", PlikiHelper.GetRelativePath("/var/www/site/Zdjecia/moje zdjecie.png", "/var/www/site", false));
        }

        [Fact]
        public void Tools_DetectsPolishCharacters()
        {
            // "Zażółć" contains Polish diacritic letters; its ASCII spelling "Zazolc" has none.
            Assert.True(Tools.PobierzInstancje.CzyWTekscieWystepujaPolskieZnaki("Zażółć"));
            Assert.False(Tools.PobierzInstancje.CzyWTekscieWystepujaPolskieZnaki("Zazolc"));
        }
    }
}
