using System;
using System.Linq;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Core.Parametry;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using Unity;

namespace EvroTec.Hurt.Example
{
    /// <summary>
    /// Część "zamowienie": koszyk klienta napełniony jak w części "koszyk", z produktem kupionym za punkty, złożony jako zamówienie;
    /// koszyk subkonta ponad limit jego szablonu: z licencjami KoszykiAkceptacja i SzablonyLimitow wysłany do akceptacji i akceptowany
    /// po kolei przez klientów poziomów szablonu akceptacji, bez nich złożony od razu jako zamówienie.
    /// Wypisuje zamówienia, ich pozycje i wartości tak, jak je zapisano, oraz wpis punktów.
    /// Użycie: zamowienie [Id klienta] [Id subkonta] [Id produktu za punkty] (domyślnie: 1 2 2)
    /// </summary>
    public static class Zamowienie
    {
        public static void Uruchom(IUnityContainer kontener, string[] args)
        {
            string Arg(int i, string domyslny) => args.Length > i ? args[i] : domyslny;
            var koszyki = kontener.Resolve<IKoszykiDostep>();
            var klienci = kontener.Resolve<IClientManager>();
            var dane = kontener.Resolve<IDaneDostep>();

            var klient = klienci.Pobierz(long.Parse(Arg(0, "1")), null);
            var koszyk = Napelnij(kontener, klient);
            koszyki.SprawdzIDodajProduktDoKoszyka(new[] { new ParametryDodawaniaProduktuDoKoszyka { IdProduktu = long.Parse(Arg(2, "2")), Ilosc = 1, IdJednostki = 1, TypPozycji = TypPozycjiKoszyka.Punkty } },
                koszyk, klient, klient.JezykId);
            Console.WriteLine($"Dodano za punkty produkt {Arg(2, "2")} x 1");
            Finalizuj(koszyki, dane, koszyki.GetBasket(klient, koszyk.Id), klient);
            foreach (var wpis in dane.PobierzWgSql<Model.PunktyWpisy>("SELECT * FROM PunktyWpisy WHERE KlientId = @Id", new { klient.Id }))
            {
                Console.WriteLine($"  Wpis punktów klienta {wpis.KlientId}: {wpis.IloscPunktow} {wpis.Opis}");
            }

            var subkonto = klienci.Pobierz(long.Parse(Arg(1, "2")), null);
            koszyk = Napelnij(kontener, subkonto);
            Console.WriteLine($"Limit subkonta {subkonto.Id} do wykorzystania: {subkonto.Limity?.LimitDoWykorzystania.ToString() ?? "brak (bez licencji SzablonyLimitow)"}, koszyk netto {koszyk.TotalNetValue.Wartosc}");
            IKlient finalizujacy = subkonto;
            while (Finalizuj(koszyki, dane, koszyk, finalizujacy) == 0)
            {
                koszyk = koszyki.GetBasket(subkonto, koszyk.Id);
                var akceptujacy = koszyk.KlienciMogacyAkceptowacKoszyk.Select(x => klienci.Pobierz(x, null)).ToList();
                Console.WriteLine("  Koszyk akceptuje: " + string.Join(", ", akceptujacy.Select(x => $"{x.Id} {x.Nazwa} <{x.Email}>")));
                finalizujacy = akceptujacy.First();
                koszyk = koszyki.GetBasket(finalizujacy, koszyk.Id);
            }
        }

        /// <summary> Koszyk, który część "koszyk" tworzy i napełnia dla klienta (jego najnowszy koszyk). </summary>
        private static KoszykBll Napelnij(IUnityContainer kontener, IKlient klient)
        {
            Koszyk.Uruchom(kontener, new[] { klient.Id.ToString() });
            var id = kontener.Resolve<IDaneDostep>().PobierzWgSqlSkalar<long>("SELECT MAX(Id) FROM KoszykBll WHERE KlientId = @Id", new { klient.Id });
            return kontener.Resolve<IKoszykiDostep>().GetBasket(klient, id);
        }

        /// <summary> Finalizacja w imieniu klienta; wypisuje komunikat i zapisane zamówienie; zwraca jego Id (0: koszyk czeka na akceptację). </summary>
        private static long Finalizuj(IKoszykiDostep koszyki, IDaneDostep dane, KoszykBll koszyk, IKlient klient)
        {
            Console.WriteLine($"Finalizacja koszyka {koszyk.Id} przez klienta {klient.Id} ({klient.Nazwa}): {koszyki.FinalizacjaKoszyka(koszyk, klient, null, out var id)}");
            foreach (var z in dane.PobierzWgSql<Model.Zamowienie>("SELECT * FROM Zamowienie WHERE Id = @id", new { id }))
            {
                Console.WriteLine($"  Zamówienie {z.Id} {z.NumerTymczasowyZamowienia} klienta {z.KlientId}: netto {z.WartoscNetto} brutto {z.WartoscBrutto} {z.walutaB2b}, magazyn {z.MagazynRealizujacy}");
                foreach (var p in dane.PobierzWgSql<Pozycja>(
                             "SELECT ProduktId, TypPozycji, Ilosc, WartoscNetto, WartoscBrutto FROM ZamowienieProdukt WHERE DokumentId = @id", new { id }))
                {
                    Console.WriteLine($"    produkt {p.ProduktId,-3} {p.TypPozycji,-8} ilość {p.Ilosc,6} netto {p.WartoscNetto,8} brutto {p.WartoscBrutto,8}");
                }
            }
            return id;
        }

        private class Pozycja
        {
            public long ProduktId { get; set; }
            public string TypPozycji { get; set; }
            public decimal Ilosc { get; set; }
            public decimal WartoscNetto { get; set; }
            public decimal WartoscBrutto { get; set; }
        }
    }
}
