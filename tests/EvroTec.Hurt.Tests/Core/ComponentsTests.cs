/*
 * Tests several Core components against small in-memory inputs: SqlChecker, bundle parsing in
 * SkladnikiZestawu, KonwerterCsv, XmlNodeService, CoreMapper, and the import step that turns rows
 * into a code-to-quantity dictionary. Each test builds its input, calls one component and asserts
 * its output. The three XML tests share the Oferta sample.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.Komponenty.Implementacje;
using EvroTec.Hurt.Core.Komponenty.Implementacje.Importy;
using EvroTec.Hurt.Core.Komponenty.Selektory;
using EvroTec.Hurt.Core.Mapper;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web;
using Xunit;

namespace EvroTec.Hurt.Tests.Core
{
    public class ComponentsTests
    {
        /// <summary>
        /// The first produkt has an id attribute, kod, cena and two tag elements. The second has
        /// only id and kod, which lets the tests cover a missing cena and a repeated element.
        /// </summary>
        private const string Oferta = "<oferta><produkt id=\"1\"><kod>A</kod><cena>10</cena><tag>x</tag><tag>y</tag></produkt>"
            + "<produkt id=\"2\"><kod>B</kod></produkt></oferta>";

        /// <summary>
        /// Only select queries and exec of GetProductsBoughtByClient count as safe, with or without
        /// [dbo] and brackets and in any case. A second statement makes the text unsafe whether it
        /// follows a semicolon or a space (truncate), and so does any other procedure, even one
        /// placed after the allowed one.
        /// </summary>
        [Theory]
        [InlineData("select * from Produkt where deleted_flag = 0", true)]
        [InlineData("exec GetProductsBoughtByClient 5", true)]
        [InlineData("EXEC [dbo].[GetProductsBoughtByClient] 5", true)]
        [InlineData("DELETE FROM Produkt", false)]
        [InlineData("select 1; drop table Klient", false)]
        [InlineData("insert into Klient values (1)", false)]
        [InlineData("select 1 truncate table Klient", false)]
        [InlineData("exec sp_who", false)]
        [InlineData("exec GetProductsBoughtByClient 5; exec sp_who", false)]
        [InlineData("update Klient set Nazwa = 'x'", false)]
        public void SqlCheckerAllowsOnlyReadingQueriesAndTheListedProcedure(string sql, bool bezpieczne)
        {
            Assert.Equal(bezpieczne, new SqlChecker().IsSafe(sql));
        }

        [Fact]
        public void BundleComponentsAreSummedPerKeyInEitherSyntax()
        {
            var skladniki = new SkladnikiZestawu();

            // In "2*A;B;;B" a bare B counts as 1 each time it appears, giving B=2, and the empty
            // segment is skipped. In the reversed syntax, A*3 and A*2 add up to 5. With separator
            // 'x', "1,5x A" gives 1.5, and the key keeps its leading space (" A"). A null input
            // gives an empty result.
            Assert.Equal(new Dictionary<string, decimal> { { "A", 2 }, { "B", 2 } }, skladniki.PobierzSkladnikiZestawu("2*A;B;;B", SkladniaZestawu.IloscRazyProdukt));
            Assert.Equal(new Dictionary<string, decimal> { { "A", 5 } }, skladniki.PobierzSkladnikiZestawu("A*3;A*2", SkladniaZestawu.ProduktRazyIlosc));
            Assert.Equal(1.5m, skladniki.PobierzSkladnikiZestawu("1,5x A", SkladniaZestawu.IloscRazyProdukt, 'x')[" A"]);
            Assert.Empty(skladniki.PobierzSkladnikiZestawu(null, SkladniaZestawu.IloscRazyProdukt));
        }

        [Fact]
        public void BundleComponentsWithBadQuantityOrShapeAreSkippedAndUnknownSyntaxFails()
        {
            var skladniki = new SkladnikiZestawu();

            // "x*A" has a quantity that is not a number and "A*2*3" has three parts, so both are
            // dropped and only B=1 remains. An undefined syntax value throws a plain Exception.
            Assert.Equal(new Dictionary<string, decimal> { { "B", 1 } }, skladniki.PobierzSkladnikiZestawu("x*A;A*2*3;B", SkladniaZestawu.IloscRazyProdukt));
            Assert.Throws<Exception>(() => skladniki.PobierzSkladnikiZestawu("2*A", (SkladniaZestawu)9));
        }

        [Fact]
        public void CsvIsReadIntoTheRequestedColumnsWithQuotesAndTrimming()
        {
            // The quoted name keeps its inner semicolon, " B2 " is trimmed, and the Ilosc column
            // is dropped because it was not requested. The header row is not counted, so two data
            // rows remain. With an empty separator argument the fields are still split on ';'.
            var csv = "Kod;Nazwa;Ilosc\nA1;\"Młotek; duży\";2\n B2 ;Klucz;5\n";

            var tabela = new KonwerterCsv().KonwertujDaneCsv(csv, "", new[] { "Kod", "Nazwa" });

            Assert.Equal(new[] { "Kod", "Nazwa" }, tabela.Columns.Cast<System.Data.DataColumn>().Select(x => x.ColumnName));
            Assert.Equal(2, tabela.Rows.Count);
            Assert.Equal("Młotek; duży", tabela.Rows[0]["Nazwa"]);
            Assert.Equal("B2", tabela.Rows[1]["Kod"]);
        }

        [Fact]
        public void CsvBadDataFailsUnlessIgnored()
        {
            // The quote inside an unquoted field makes row 2 fail, counting the header as row 1.
            // The same text passes once the last argument asks for bad data to be ignored.
            var csv = "Kod,Nazwa\nA1,Mł\"otek\n";
            var konwerter = new KonwerterCsv();

            var blad = Assert.Throws<Exception>(() => konwerter.KonwertujDaneCsv(csv, ",", new[] { "Kod", "Nazwa" }));
            Assert.StartsWith("Niepoprawny wiersz numer: 2", blad.Message);
            Assert.Equal("A1", konwerter.KonwertujDaneCsv(csv, ",", new[] { "Kod" }, '"', true).Rows[0]["Kod"]);
        }

        [Fact]
        public void XmlIteratorReadsValuesOfEachNode()
        {
            var xml = new XmlNodeService();
            // After initialisation the iterator already stands on the first of the 2 nodes, and
            // XPaths are read relative to the current node. ReadXPathValues returns every match.
            // For a missing element, passing false gives null, while the default throws.
            xml.InitXmlDocumentIterator(new StringReader(Oferta), "/oferta/produkt");

            Assert.Equal(2, xml.Count);
            Assert.Equal("A", xml.ReadXPathValue("kod"));
            Assert.Equal("1", xml.ReadXPathValue("@id"));
            Assert.Equal(new[] { "x", "y" }, xml.ReadXPathValues("tag"));
            Assert.True(xml.MoveNext());
            Assert.Equal("B", xml.ReadXPathValue("kod"));
            Assert.Null(xml.ReadXPathValue("cena", false));
            Assert.Throws<Exception>(() => xml.ReadXPathValue("cena"));
            Assert.False(xml.MoveNext());
        }

        [Fact]
        public void XmlIterateCountsEveryNodeAndRejectsBadXPath()
        {
            var xml = new XmlNodeService();
            xml.InitXmlDocumentIterator(new StringReader(Oferta), "/oferta/produkt");

            // One bad XPath in the list makes Iterate throw with this message. The same instance
            // still counts both nodes on the next call.
            Assert.Equal("Błędny format XPath - moduł nie może dalej działać.", Assert.Throws<Exception>(() => xml.Iterate(new[] { "kod", "//[" })).Message);
            Assert.Equal(2, xml.Iterate(new[] { "kod" }));
        }

        [Fact]
        public void XmlFileXPathsListElementsAndAttributesOnce()
        {
            var plik = Path.GetTempFileName();
            try
            {
                File.WriteAllText(plik, Oferta);

                var sciezki = new XmlNodeService().GetAllFileXpaths(plik);

                // Each path is listed once, in document order. Every produkt also gets its own
                // entry with an @id predicate. The second produkt adds only its predicate path,
                // because its kod path was already listed.
                Assert.Equal(new[] { "/oferta", "/oferta/produkt[@id='1']", "/oferta/produkt", "/oferta/produkt/kod", "/oferta/produkt/cena", "/oferta/produkt/tag", "/oferta/produkt[@id='2']" }, sciezki);
            }
            finally
            {
                File.Delete(plik);
            }
        }

        [Fact]
        public void CoreMapperMapsProductRowsToProductDtos()
        {
            var produkt = new Produkt { Id = 3, Nazwa = "Młotek", Kod = "M-1", KodKreskowy = "590", Widoczny = true, IloscMinimalna = 2, KaucjaCenaPLN = 1.5m };

            var dto = CoreMapper.Map<ProductDto>(produkt);

            // Assert.Equal compares the boxed values with Equals, so Id must be written as 3L and
            // the decimals as 2m and 1.5m. An int 3 would not equal a long 3.
            Assert.Equal(new object[] { 3L, "Młotek", "M-1", "590", true, 2m, 1.5m }, new object[] { dto.Id, dto.Name, dto.Ean, dto.Symbol, dto.Visible, dto.MinimalAmount, dto.KaucjaCenaPLN });
        }

        [Fact]
        public void ImportRowsBecomeCodeQuantityPairsWithWarningsForBadRows()
        {
            // Keys are row numbers; column 0 holds the code and column 1 the quantity.
            var wiersze = new Dictionary<int, object[]>
            {
                { 1, new object[] { "A", "2" } },
                { 2, new object[] { null, " " } },
                { 3, new object[] { "", "5" } },
                { 4, new object[] { "B", "x" } },
                { 5, new object[] { "A", "3" } },
                { 6, new object[] { " C ", "1,5" } }
            };
            var komunikaty = new Dictionary<KomunikatRodzaj, List<Komunikat>>();

            var produkty = new TworzenieSlownikaProduktowZIloscia(new KomunikatBll()).Utworz(wiersze, 0, 1, ref komunikaty);

            // Row 2 (both cells empty) is skipped without a warning. Row 6 is trimmed to C and
            // "1,5" is read as 1.5. For the repeated A, the first quantity (2) is kept.
            Assert.Equal(new Dictionary<string, decimal> { { "A", 2 }, { "C", 1.5m } }, produkty);
            // Warnings come in row order: row 3 with an empty code gives just its number, row 4
            // gives the code, the row and the raw value "x", and the repeated A gives the code and
            // the rejected quantity.
            var ostrzezenia = komunikaty[KomunikatRodzaj.Ostrzezenie];
            Assert.Equal(new object[] { 3 }, ostrzezenia[0].Parametry);
            Assert.Equal(new object[] { "B", 4, "x" }, ostrzezenia[1].Parametry);
            Assert.Equal(new object[] { "A", 3m }, ostrzezenia[2].Parametry);
        }
    }
}
