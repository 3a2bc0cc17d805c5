/*
 * Tests order numbering, order splitting, the parameter collection used in synchronisation and the
 * default ERP field map. Number strings are compared exactly. The data rows show how the temporary
 * number, split number, split count and reason combine, and how long numbers are cut.
 */
using System;
using System.Collections.Generic;
using EvroTec.Hurt.Api.SdkModel.Order;
using EvroTec.Hurt.Api.SdkModel.SdkEnum;
using EvroTec.Hurt.Model.Extensions;
using EvroTec.Hurt.Model.Synchronizacja;
using Xunit;

namespace EvroTec.Hurt.Tests.Model
{
    public class OrderAndSyncTests
    {
        /// <summary>
        /// A count on its own appends "2 z 2". A split number replaces the temporary one and the
        /// reason follows after a slash. A 20-character temporary number is cut to its first 10
        /// characters.
        /// </summary>
        [Theory]
        [InlineData("123", null, null, null, "B2B 123")]
        [InlineData("123", null, null, 2, "B2B 123 2 z 2")]
        [InlineData("123", "123/2", "Magazyn", 3, "B2B 123/2 z 3/Magazyn")]
        [InlineData("12345678901234567890", null, null, 2, "B2B 1234567890 2 z 2")]
        public void GetB2BNumber_BuildsNumberWithSplitPartAndReason(string tymczasowy, string rozbicie, string powod, int? ilosc, string oczekiwany)
        {
            Assert.Equal(oczekiwany, ZamowienieExtensions.GetB2BNumber(tymczasowy, rozbicie, powod, ilosc));
        }

        [Fact]
        public void CreateSplittedOrder_ClonesOrderAsSplitPart()
        {
            var zamowienie = new SynchronizationOrder { TemporaryOrderNumber = "1234567890123456789", CountOfSplitOrders = 2, StatusId = 7 };
            zamowienie.PositionsOfOrder.Add(new PositionOfSynchronizationOrderApi());

            // The split part is a new order: the original keeps its single position and a null
            // SplitOrderNumber.
            var czesc = zamowienie.CreateSplittedOrder(2, "Brak");

            // The split number is the temporary number plus a slash, and the B2B number keeps its
            // first 12 characters before " z 2/Brak".
            Assert.Equal("1234567890123456789/", czesc.SplitOrderNumber);
            Assert.True(czesc.SplitedOrder);
            Assert.Equal("Brak", czesc.SplitReason);
            Assert.Equal(7, czesc.StatusId);
            Assert.Equal("B2B 123456789012 z 2/Brak", czesc.B2BNumber);
            Assert.Empty(czesc.PositionsOfOrder);
            Assert.Single(zamowienie.PositionsOfOrder);
            Assert.Null(zamowienie.SplitOrderNumber);
        }

        [Fact]
        public void ParsCollection_JoinsValuesAndKeepsTranslations()
        {
            var parsy = new ParsCollection();
            parsy.AddNew(1, "kolor", " czerwony ");
            parsy.AddNew(1, "kolor", "niebieski", new Dictionary<int, string> { { 2, "blue" } });

            // Values are trimmed, and a second value for the same key is joined with a semicolon.
            Assert.Equal("czerwony;niebieski", parsy[1]["kolor"]);
            Assert.True(parsy.CzySaTlumaczenia);
            Assert.Equal("blue", parsy.GetTranslationsForPars(1, "kolor")[2]);
            Assert.Null(parsy.GetTranslationsForPars(2, "kolor"));
            // An empty translation dictionary is rejected.
            Assert.Throws<Exception>(() => parsy.AddNew(1, "kolor", "x", new Dictionary<int, string>()));
        }

        [Fact]
        public void ParsCollection_RefusesEmptyValuesAndUnusedHeaders()
        {
            // The header set allows only listed keys, matched without regard to case: Kolor admits
            // kolor but not waga.
            var parsy = new ParsCollection(new HashSet<string> { "Kolor" });
            parsy.AddNew(1, "kolor", "a");
            Assert.Throws<Exception>(() => parsy.AddNew(1, "waga", "1"));
            Assert.Throws<Exception>(() => parsy.AddNew(1, "kolor", "  "));
            Assert.Throws<Exception>(() => parsy.AddNew(1, "kolor", null));
            // Blank or null values throw Exception, while an empty key throws
            // ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => parsy.AddNew(1, "", "a"));

            parsy.AddAttributeTranslations("kolor", new Dictionary<int, string> { { 2, "colour" } });
            Assert.Equal("colour", parsy.GetTranslationForAttribute("kolor")[2]);
            Assert.Throws<Exception>(() => parsy.AddAttributeTranslations("kolor", new Dictionary<int, string>()));
        }

        [Fact]
        public void SyncFieldHelper_GivesDefaultFieldsPerErp()
        {
            var nexo = new SyncFieldHelper(ERPProviderzy.Subiekt_Nexo).PobierzPolaDomyslneDlaKonfigurowalnychPol();
            Assert.Equal("tw_Masa", nexo[ParsyType.TowarParser]["Waga"]);
            Assert.Equal("kh_Cena", nexo[ParsyType.KlientParser]["PoziomCenowyId"]);
            // A provider with no defaults yields an empty map.
            Assert.Empty(new SyncFieldHelper(ERPProviderzy.None).PobierzPolaDomyslneDlaKonfigurowalnychPol());
        }
    }
}
