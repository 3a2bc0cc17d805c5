/*
 * Builds Bogus fakers that fill sample objects such as products, orders, delivery addresses, order
 * items, currencies and document history rows with random data. Most fakers start from
 * UzupelnijStandardowePola, which sets every property of a few common types by its type, and then
 * add RuleFor calls for specific properties. Most instance methods build their faker on the first
 * call and store it in a field, so later calls reuse it and its index counter. The static
 * properties and UniwersalnyGenerator create a new faker each time.
 */
using Bogus;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Model.Api;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvroTec.Hurt.Helpers
{
	public class WygenerujPrzykladoweDane
	{
		private Faker<Produkt> _produkt;
		public List<Produkt> WygenerujProdukt(int ilosc)
		{
			// The faker is stored after the first call, so the IndexVariable counter carries
			// across calls. For example, calling WygenerujProdukt(2) twice gives Ids 1 and 2, then
			// 3 and 4.
			_produkt ??= UzupelnijStandardowePola<Produkt>()
				.RuleFor(x => x.Id, f => ++f.IndexVariable)
				.RuleFor(x => x.Widocznosc, f => f.PickRandom<AccesLevel>())
				.RuleFor(x => x.Opis, f => f.Lorem.Sentence(15, 0))
				.RuleFor(x => x.Nazwa, f => f.Commerce.ProductName())
				.RuleFor(x => x.KodKreskowy, f => f.Commerce.Ean13())
				.RuleFor(x => x.Widoczny, f => f.Random.Bool())
				.RuleFor(x => x.Kod, f => f.Commerce.Ean8())
				.RuleFor(x => x.Www, f => f.Internet.DomainName())
				.RuleFor(x => x.Typ, f => f.PickRandom<TypProduktu>()); // enum
            return _produkt.Generate(ilosc).ToList();
		}

		/// <summary>
		/// A new faker is built on every access, so rules are not shared between uses. StatusId
		/// gets a random enum value cast to long?.
		/// </summary>
		public static Faker<Zamowienie> ZamowienieFaker =>
			UzupelnijStandardowePola<Zamowienie>()
				.RuleFor(x => x.StatusId, f =>
					(long?)f.PickRandom<StatusImportuZamowieniaDoErp>());

		private Faker<ApiNewOrder> _apiZamowienieDoImportu;
		public List<ApiNewOrder> WygenerujApiZamowienieDoImportu(int ilosc)
		{
			// Every generated order calls WygenerujDeliveryAddress(1) and WygenerujItems(5) inside
			// its rules. Each order therefore gets one address and exactly five items from those
			// methods' own stored fakers.
			_apiZamowienieDoImportu ??= UzupelnijStandardowePola<ApiNewOrder>()
				.RuleFor(x => x.DeliveryAddress, f => WygenerujDeliveryAddress(1).First())
				.RuleFor(x => x.Items, f => WygenerujItems(5))
				.RuleFor(x => x.PaymantId, f => f.Random.Long())
				.RuleFor(x => x.DeliveryId, f => f.Random.Long())
				;

			return _apiZamowienieDoImportu.Generate(ilosc).ToList();
		}

		private Faker<DeliveryAddress> _deliveryAddress;
		public List<DeliveryAddress> WygenerujDeliveryAddress(int ilosc)
		{
			_deliveryAddress ??= UzupelnijStandardowePola<DeliveryAddress>()
				.RuleFor(x => x.City, f => f.Address.City())
				.RuleFor(x => x.Country, f => f.Address.Country())
                .RuleFor(x => x.DoorNr, f => f.Random.Int(0, 50).ToString())
				.RuleFor(x => x.HouseNr, f => f.Address.BuildingNumber())
				.RuleFor(x => x.Email, f => f.Person.Email)
				.RuleFor(x => x.Name, f => f.Person.FullName)
				.RuleFor(x => x.ZipCode, f => f.Address.ZipCode())
				.RuleFor(x => x.Street, f => f.Address.StreetName())
				;

			return _deliveryAddress.Generate(ilosc).ToList();
		}

		private Faker<Items> _orderItems;
		public Items[] WygenerujItems(int ilosc)
		{
			// Qty is a random decimal between 0 and 1, rounded to two places and then multiplied
			// by 10. For example, 0.456 becomes 0.46 and then 4.60, so quantities fall between 0
			// and 10 in steps of 0.1.
			_orderItems ??= UzupelnijStandardowePola<Items>()
				.RuleFor(x => x.ProductEAN, f => f.Commerce.Ean13())
				.RuleFor(x => x.Qty, f => Math.Round(f.Random.Decimal(0.0M, 1.0M), 2,  MidpointRounding.AwayFromZero) * 10);

			return _orderItems.Generate(ilosc).ToArray();
		}

		private Faker<EvroTec.Hurt.Api.SdkModel.Order.SynchronizationOrder> _zamowienieSynchronizacja;
		public List<EvroTec.Hurt.Api.SdkModel.Order.SynchronizationOrder> WygenerujZamowienieSynchronizacja(int ilosc)
		{
			_zamowienieSynchronizacja ??= UzupelnijStandardowePola<EvroTec.Hurt.Api.SdkModel.Order.SynchronizationOrder>()
				.RuleFor(x => x.StatusId, f =>
					(long?)f.PickRandom<StatusImportuZamowieniaDoErp>());

			return _zamowienieSynchronizacja.Generate(ilosc).ToList();
		}

		private Faker<Cecha> _cecha;
		public List<Cecha> WygenerujCecha(int ilosc)
		{
			_cecha ??= UzupelnijStandardowePola<Cecha>()
				.RuleFor(x => x.AtrybutId, f => f.Random.Int());

			return _cecha.Generate(ilosc).ToList();
		}


		/// <summary>
		/// This faker does not start from UzupelnijStandardowePola, so properties without a rule
		/// keep their default values. Each access builds a new faker, so Ids start again at 1.
		/// </summary>
		public static Faker<CountryDto> KrajFaker =>
			new Faker<CountryDto>()
				.RuleFor(x => x.Id, f => ++f.IndexVariable)
				.RuleFor(x => x.Name, f => f.Address.Country())
				.RuleFor(x => x.Synchronized, f => f.Random.Bool())
				.RuleFor(x => x.Visible, f => f.Random.Bool());

		private Faker<CurrencyDto> _waluta;
		public List<CurrencyDto> WygenerujWaluta(int ilosc)
		{
			// NameB2B uses the (f, x) overload to copy NameERP. This works because Bogus runs
			// rules in the order they are registered, so NameERP is already set. ExchangeRate is
			// between 2 and 4, rounded to two places.
			_waluta ??= new Faker<CurrencyDto>()
				.RuleFor(x => x.Id, f => ++f.IndexVariable)
				.RuleFor(x => x.NameERP, f => f.Finance.Currency().Code)
				.RuleFor(x => x.NameB2B, (f, x) => x.NameERP)
				.RuleFor(x => x.ExchangeRate, f => Math.Round(f.Random.Decimal(2, 4), 2, MidpointRounding.AwayFromZero))
				.RuleFor(x => x.AccountNumber, f => f.Finance.Account(26));

			return _waluta.Generate(ilosc);
		}

		private Faker<HistoriaDokumentu> HistoriaDokumentuFaker;
		public List<HistoriaDokumentu> WygenerujHistoriaDokumentu(int ilosc)
		{
			// WartoscBrutto is computed from values that earlier rules have already set. For
			// example, netto 0.57 with VAT 23 gives 0.57 × 1.23 = 0.7011, which rounds to 0.70.
			HistoriaDokumentuFaker ??= UzupelnijStandardowePola<HistoriaDokumentu>()
				.RuleFor(x => x.Id, f => ++f.IndexVariable)
				.RuleFor(x => x.walutaB2b, f => "USD")
				.RuleFor(x => x.Rodzaj, f => f.PickRandom<RodzajDokumentu>())
				.RuleFor(x => x.WartoscVat, f => f.PickRandom<decimal>(new decimal[] { 0, 8, 23 }))
				.RuleFor(x => x.WartoscNetto, f => Math.Round(f.Random.Decimal(0.0M, 1.0M), 2, MidpointRounding.AwayFromZero))
				.RuleFor(x => x.WartoscBrutto, (f, x) => Math.Round(x.WartoscNetto * (1 + x.WartoscVat / 100), 2, MidpointRounding.AwayFromZero))
				;

			return HistoriaDokumentuFaker.Generate(ilosc);
		}

		private Faker<HistoriaDokumentuProdukt> _historiaDokumentuProduktFaker;
		public List<HistoriaDokumentuProdukt> WygenerujHistoriaDokumentuProdukt(int ilosc)
		{
			// Netto is drawn from 0.1 to 5.0, rounded and then multiplied by 10, giving values
			// from 1 to 50. For example, 3.14 becomes 31.40, and with VAT 8 brutto is 33.912,
			// which rounds to 33.91.
			_historiaDokumentuProduktFaker ??= UzupelnijStandardowePola<HistoriaDokumentuProdukt>()
				.RuleFor(x => x.Id, f => ++f.IndexVariable)
				.RuleFor(x => x.walutaB2b, f => "USD")
				.RuleFor(x => x.WartoscVat, f => f.PickRandom<decimal>(new decimal[] { 0, 8, 23 }))
				.RuleFor(x => x.WartoscNetto, f => Math.Round(f.Random.Decimal(0.1M, 5.0M), 2, MidpointRounding.AwayFromZero) * 10)
				.RuleFor(x => x.WartoscBrutto, (f, x) => Math.Round(x.WartoscNetto * (1 + x.WartoscVat / 100), 2, MidpointRounding.AwayFromZero))
				;

			return _historiaDokumentuProduktFaker.Generate(ilosc);
		}

		/// <summary>
		/// Tworzy faker, ktory uzupelnia standardowe pola wspolne dla wszyskich klas na podstawie ich typu.
		/// Wystarczy do funkcji podac interesujaca nas klase z typu ktory chcemy wygenerowac
		/// </summary>
		/// <typeparam name="T">Wybór obietku do wygenerowania</typeparam>
		/// <returns>Zwraca faker z regulami dla typow podstawowych</returns>
		public static Faker<T> UzupelnijStandardowePola<T>() where T : class
		{
			    // Rules here match a property only by its exact type. Enums, nested classes and
			    // other types stay at their defaults unless a caller adds a RuleFor. Decimals fall
			    // between 0 and 1, strings are two-word lorem sentences, and dates fall within the
			    // last 100 days. A new faker is returned on each call, so callers can chain extra
			    // rules without affecting one another.
			    return new Faker<T>()
				.RuleForType(typeof(decimal), f => Math.Round(f.Random.Decimal(0.0M, 1.0M), 2, MidpointRounding.AwayFromZero))
				.RuleForType(typeof(int), f => f.Random.Int())
				.RuleForType(typeof(Guid), f => f.Random.Guid())
				.RuleForType(typeof(string), f => f.Lorem.Sentence(2))
				.RuleForType(typeof(bool), f => f.Random.Bool())
				.RuleForType(typeof(long), f => f.Random.Long())
				.RuleForType(typeof(DateTime), f => f.Date.Recent(100))
				.RuleForType(typeof(long?), f => f.Random.Long());
		}

		/// <summary>
		/// Ogólny generator dla dowolnego typu z fakerem UzupelnijStandardowePola&lt;T&gt;().
		/// </summary>
		/// <typeparam name="T">Wymagana klasa do tworzenia instancji dla wybranej klasy</typeparam>
		/// <param name="iloscElementow">Liczba elementow do wygenerowania</param>
		/// <returns>Lista wygenerowanych elementow</returns>

		public List<T> UniwersalnyGenerator<T>(int iloscElementow) where T : class
		{
			// Nothing is stored between calls, so every call starts from a new faker with only the
			// type-based rules. No Id numbering is applied here.
			return UzupelnijStandardowePola<T>().Generate(iloscElementow);
		}
	}
}
