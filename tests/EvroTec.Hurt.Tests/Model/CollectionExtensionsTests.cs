/*
 * Exercises the generic collection, query and expression helpers from the model's extensions
 * namespace, and attribute lookup on enum members. Each test feeds small literal arrays or
 * in-memory queryables and checks the exact output. The expected strings therefore set the format
 * that the CSV, JSON and SQL IN-list builders must keep. Sorting reads rows of the private Wiersz
 * class, and attribute lookup uses the private Opisany enum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Extensions;
using EvroTec.Hurt.Model.Web;
using Xunit;

namespace EvroTec.Hurt.Tests.Model
{
    public class CollectionExtensionsTests
    {
        /// <summary>
        /// Row type for the sort test; GetSortBy reaches its properties by their names given as
        /// strings.
        /// </summary>
        private class Wiersz
        {
            public string Nazwa { get; set; }
            public int Kolejnosc { get; set; }
        }

        [Fact]
        public void ToCsv_JoinsUpToLimitAndNotesTheCut()
        {
            // An empty sequence gives null, not an empty string.
            Assert.Null(new int[0].ToCSV());
            Assert.Equal("1, 2, 3", new[] { 1, 2, 3 }.ToCSV(3));
            // With a limit below the count, a note naming both numbers comes before the first two
            // items.
            Assert.Equal(" [2 pierwszych z 3 ] 1, 2", new[] { 1, 2, 3 }.ToCSV(2));
            // A limit of 0 means no limit, so every item is joined.
            Assert.Equal("1, 2, 3", new[] { 1, 2, 3 }.ToCSV(0));
        }

        [Fact]
        public void ToJson_TakesFirstObjectsOrAllForZero()
        {
            Assert.Equal("[1,2]", new[] { 1, 2, 3 }.ToJSON(2));
            Assert.Equal("[1,2,3]", new[] { 1, 2, 3 }.ToJSON(0));
        }

        [Fact]
        public void GenerateINConditionBody_QuotesAndEscapes_AndRefusesEmpty()
        {
            // Each value is wrapped in single quotes and an embedded quote is doubled, with a bare
            // comma between items.
            Assert.Equal("'a','O''Neil'", new[] { "a", "O'Neil" }.GenerateINConditionBody());
            Assert.Throws<ArgumentException>(() => new string[0].GenerateINConditionBody());
        }

        [Fact]
        public void SetHelpers_HandleNullAndCommonParts()
        {
            Assert.True(((int[])null).IsNullOrEmpty());
            Assert.Empty(((int[])null).ToEvrotecHashSet());
            // Duplicates are dropped and first-seen order is kept.
            Assert.Equal(new[] { 1, 2 }, new[] { 1, 2, 1 }.ToEvrotecUniqueArray());
            Assert.True(new[] { 1, 2 }.IsCommonPart(new[] { 2, 3 }));
            Assert.False(new[] { 1 }.IsCommonPart(null));
            Assert.True(new[] { new int[0], new[] { 5 } }.HasAnyCollectionWithValue());
            Assert.False(new[] { new int[0] }.HasAnyCollectionWithValue());
        }

        [Fact]
        public void AddIfUniqueMessage_SkipsSameText()
        {
            var komunikaty = new List<Komunikat>();
            komunikaty.AddIfUniqueMessage(new Komunikat("a", KomunikatRodzaj.info));
            // Only the text is compared, so the second "a" is skipped even though its kind
            // differs.
            komunikaty.AddIfUniqueMessage(new Komunikat("a", KomunikatRodzaj.danger));
            komunikaty.AddIfUniqueMessage(new Komunikat("b", KomunikatRodzaj.info));
            Assert.Equal(new[] { "a", "b" }, komunikaty.Select(x => x.Wiadomosc));
        }

        [Fact]
        public void Paginate_UsesOneBasedPages()
        {
            Assert.Equal(new[] { 3, 4 }, Enumerable.Range(1, 5).Paginate(2, 2));
            // The page size comes first and the one-based page number second: size 2, page 3 skips
            // 4 items and leaves only 5.
            Assert.Equal(new[] { 5 }, Enumerable.Range(1, 5).AsQueryable().Paginate(2, 3));
        }

        [Fact]
        public void ConditionalQuery_AppliesOnlyWhenConditionHolds()
        {
            var dane = new[] { 1, 2, 3 }.AsQueryable();
            Assert.Equal(new[] { 3 }, dane.ConditionalQuery(true, q => q.Where(x => x > 2)));
            // A false condition returns the source unchanged, with all 3 items.
            Assert.Equal(3, dane.ConditionalQuery(false, q => q.Where(x => x > 2)).Count());
            Assert.Equal(3, dane.OrderByRandom().Count());
        }

        [Fact]
        public void GetSortBy_OrdersByColumnsThenBy_AndRejectsUnknownOrMissingColumns()
        {
            var dane = new[]
            {
                new Wiersz { Nazwa = "b", Kolejnosc = 1 },
                new Wiersz { Nazwa = "a", Kolejnosc = 1 },
                new Wiersz { Nazwa = "c", Kolejnosc = 0 },
            }.AsQueryable();

            // true sorts descending. Kolejnosc 1, 1, 0 puts b and a before c, and the ascending
            // Nazwa tie-break orders them a, b.
            var wynik = dane.GetSortBy(new List<(string, bool)> { ("Kolejnosc", true), ("Nazwa", false) });
            Assert.Equal(new[] { "a", "b", "c" }, wynik.Select(x => x.Nazwa));
            // Both an unknown column and an empty column list must throw exactly Exception, not a
            // subclass.
            Assert.Throws<Exception>(() => dane.GetSortBy(new List<(string, bool)> { ("Brak", false) }));
            Assert.Throws<Exception>(() => dane.GetSortBy(new List<(string, bool)>()));
        }

        [Fact]
        public void AndAlso_CombinesTwoPredicates()
        {
            Expression<Func<int, bool>> wiekszeOdJeden = x => x > 1;
            var oba = wiekszeOdJeden.AndAlso(x => x < 4).Compile();
            // The combined predicate keeps x > 1 and x < 4, so 0..5 yields 2 and 3.
            Assert.Equal(new[] { 2, 3 }, Enumerable.Range(0, 6).Where(oba));
        }

        /// <summary>
        /// Z carries a Description attribute and Bez has none, giving one hit and one miss.
        /// </summary>
        private enum Opisany
        {
            [System.ComponentModel.Description("opis")]
            Z,
            Bez
        }

        [Fact]
        public void EnumAttribute_IsReadFromTheEnumMember()
        {
            Assert.Equal("opis", Opisany.Z.GetAttribute<System.ComponentModel.DescriptionAttribute>().Description);
            Assert.False(Opisany.Bez.HasAttribute<System.ComponentModel.DescriptionAttribute>());
            // The out overload reports presence and returns the attribute instance in the same
            // call.
            Assert.True(Opisany.Z.HasAttribute(out System.ComponentModel.DescriptionAttribute atrybut) && atrybut != null);
        }
    }
}
