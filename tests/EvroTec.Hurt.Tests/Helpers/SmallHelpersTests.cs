/*
 * Tests small helpers by calling each one with fixed inputs and asserting the exact result or
 * exception. The areas covered are batching arrays and dictionaries, per-key locking with a
 * timeout, date and time string converters, client profile values stored as JSON, coupon tier
 * price serialization, parsing product sets and mapping SQL column types. The lock test
 * coordinates two threads with events so the key is surely held before it asserts a timeout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using EvroTec.Hurt.Helpers;
using EvroTec.Hurt.Helpers.MapperHelper.Converter;
using EvroTec.Hurt.Helpers.MapperHelper.Converter.ClientProfile;
using EvroTec.Hurt.Model.Contracts.DTOs.Coupon;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Exceptions;
using Xunit;

namespace EvroTec.Hurt.Tests.Helpers
{
    public class SmallHelpersTests
    {
        [Fact]
        public void ExecuteInBatches_SplitsArrayAndDictionary()
        {
            var paczki = new List<int[]>();
            // The second argument is the batch size, 2. Five items give [1,2], [3,4] and a short
            // last batch [5].
            PackageManager.ExecuteInBatches(p => paczki.Add(p), 2, 1, 2, 3, 4, 5);
            Assert.Equal(new[] { new[] { 1, 2 }, new[] { 3, 4 }, new[] { 5 } }, paczki);

            var rozmiary = new List<int>();
            // A dictionary is batched the same way: five entries give batches of 2, 2 and 1.
            PackageManager.ExecuteInBatches<int, string>(p => rozmiary.Add(p.Count), 2, Enumerable.Range(0, 5).ToDictionary(x => x, x => "v"));
            Assert.Equal(new[] { 2, 2, 1 }, rozmiary);

            // A batch size of 0 is rejected with ArgumentException.
            Assert.Throws<ArgumentException>(() => PackageManager.ExecuteInBatches(p => { }, 0, 1));
            // With both arguments 3, eight items give 7 and 8, the third block of three. A first
            // argument of 0 is out of range.
            Assert.Equal(new[] { 7, 8 }, new[] { 1, 2, 3, 4, 5, 6, 7, 8 }.GetDataPackage(3, 3));
            Assert.Throws<ArgumentOutOfRangeException>(() => new[] { 1 }.GetDataPackage(0, 3));
        }

        [Fact]
        public void NamedLocker_RunsUnderLockAndTimesOutWhenKeyIsHeld()
        {
            // 100 is the wait limit passed to the locker; the timeout assertion below depends on
            // it being short.
            var locker = new NamedLocker<string>(100);
            Assert.Equal(5, locker.RunWithLock("a", () => 5));
            // Once the call finishes, no lock entry for "a" remains.
            Assert.False(locker.IsLockExist("a"));

            using (var trzymam = new ManualResetEventSlim())
            using (var zwolnij = new ManualResetEventSlim())
            {
                // The background task takes "b", signals trzymam and then blocks until zwolnij is
                // set.
                var watek = Task.Run(() => locker.RunWithLock("b", () => { trzymam.Set(); zwolnij.Wait(); }));
                // Waiting here ensures the lock on "b" is held; without it the next call could
                // take the lock first and not time out.
                trzymam.Wait();
                Assert.Throws<TimeoutException>(() => locker.RunWithLock("b", () => 1));
                // A different key is not blocked by the held "b".
                locker.RunWithLock("c", () => { });
                zwolnij.Set();
                // The task is released and awaited before the using blocks dispose the events it
                // is waiting on.
                watek.Wait();
            }
        }

        [Fact]
        public void DateAndTimeConverters_FormatAndParse()
        {
            var data = new DateTime(2024, 3, 5, 7, 8, 9);
            // Seconds are dropped: 07:08:09 is written as "2024-03-05T07:08", and null gives null.
            Assert.Equal("2024-03-05T07:08", new DateTimeToStandardDateTimeStringConverter().Convert(data, null));
            Assert.Null(new DateTimeToStandardDateTimeStringConverter().Convert(null, null));
            Assert.Equal(new DateTime(2024, 3, 5, 7, 8, 0), new StandardDateTimeStringToDateTimeConverter().Convert("2024-03-05T07:08", null));
            // The hour has no leading zero.
            Assert.Equal("7:08", new TimeStringConverter().Convert(data, null));

            var roznica = new TimeSpanDiffrenceToTimeStringConverter();
            // 1 day, 2 h, 2 min, 3 s becomes " 26h 2m 3s": the day is folded into hours (24 + 2),
            // and the text starts with a space.
            Assert.Equal(" 26h 2m 3s", roznica.Convert(new TimeSpan(1, 2, 2, 3), null));
            // Durations under a second give "<1s", zero gives "0s", and null gives an empty
            // string.
            Assert.Equal("<1s", roznica.Convert(TimeSpan.FromMilliseconds(300), null));
            Assert.Equal("0s", roznica.Convert(TimeSpan.Zero, null));
            Assert.Equal(string.Empty, roznica.Convert(null, null));
        }

        [Fact]
        public void ClientProfileConverters_StoreValuesAsJsonAndRejectOtherText()
        {
            var doTekstu = new ClientProfileObjectToValueConverter();
            var doObiektu = new ClientProfileValueToObjectConverter();

            var json = doTekstu.Convert(new KeyValuePair<TypUstawieniaKlienta, object>(TypUstawieniaKlienta.TypWczytywaniaZliczarkiDoKoszyka, "Plik \"CSV\""), null);
            // The value is written as a JSON string, with its inner quotes escaped.
            Assert.Equal("\"Plik \\\"CSV\\\"\"", json);
            Assert.Equal("Plik \"CSV\"", doObiektu.Convert(new KeyValuePair<TypUstawieniaKlienta, string>(TypUstawieniaKlienta.TypWczytywaniaZliczarkiDoKoszyka, json), null));
            // The setting type decides the target type, so "true" becomes a bool here.
            Assert.Equal(true, doObiektu.Convert(new KeyValuePair<TypUstawieniaKlienta, string>(TypUstawieniaKlienta.PokazujCenyBrutto, "true"), null));
            // Bare "PLN" is not JSON text, so reading it throws ClientProfileParserException.
            Assert.Throws<ClientProfileParserException>(() =>
                doObiektu.Convert(new KeyValuePair<TypUstawieniaKlienta, string>(TypUstawieniaKlienta.WalutaWybrana, "PLN"), null));
        }

        [Fact]
        public void CouponTierPrices_RoundTripAndNullForEmptyOrBrokenJson()
        {
            var progi = new List<CouponTierPriceDto> { new CouponTierPriceDto { OrderValue = 100m, Discount = 5m } };
            var json = CouponTierPriceHelper.SerializeTierPrices(progi);

            var odczytane = CouponTierPriceHelper.DeserializeTierPrices(json);
            Assert.Equal(100m, odczytane.Single().OrderValue);
            Assert.Equal(5m, odczytane.Single().Discount);
            // An empty list serializes to null. Empty or malformed input deserializes to null
            // instead of throwing.
            Assert.Null(CouponTierPriceHelper.SerializeTierPrices(new List<CouponTierPriceDto>()));
            Assert.Null(CouponTierPriceHelper.DeserializeTierPrices(""));
            Assert.Null(CouponTierPriceHelper.DeserializeTierPrices("{nie json"));
        }

        [Fact]
        public void PrzeksztalcZestawNaSkladniki_ParsesQuantitiesPerProduct()
        {
            // Each ';' segment is "quantity * productId", and spaces and a comma decimal are
            // allowed: "1,5*11" means product 11, quantity 1.5. The empty trailing segment is
            // ignored.
            var skladniki = ZestawyHelper.PrzeksztalcZestawNaSkladniki("2 * 10; 1,5*11; ");
            Assert.Equal(new Dictionary<long, decimal> { { 10, 2m }, { 11, 1.5m } }, skladniki);
            // Blank text gives null, and a segment without '*' throws a plain Exception.
            Assert.Null(ZestawyHelper.PrzeksztalcZestawNaSkladniki(" "));
            Assert.Throws<Exception>(() => ZestawyHelper.PrzeksztalcZestawNaSkladniki("2 x 10"));
        }

        [Fact]
        public void SqlTypeMapper_MapsColumnTypesAndRejectsUnknown()
        {
            Assert.Equal(typeof(long), SqlTypeMapper.GetCsharpType("bigint"));
            Assert.Equal(typeof(Guid), SqlTypeMapper.GetCsharpType("uniqueidentifier"));
            // Column types with no mapping, such as xml, throw.
            Assert.Throws<Exception>(() => SqlTypeMapper.GetCsharpType("xml"));
        }
    }
}
