/*
 * Maps OrmLite reads and writes onto IDaneDostep and enriches the products it returns. The list,
 * page and single reads pass ProduktBazowy results through UzupelnijProdukt, which runs its own
 * queries for units and feature Ids, plus stock and flat price for client products. Raw SQL reads
 * skip that step. Single reads by id build their SQL from the type's alias and key column through
 * NazwaTabeli, Klucz, NazwaKolumny and Cytuj. Paging and sorting happen in memory after the whole
 * filtered set is loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using ServiceStack.DataAnnotations;
using ServiceStack.OrmLite;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Helpers;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.TypeConverter;

namespace EvroTec.Hurt.Core.DostepDane
{
    /// <summary>
    /// IDaneDostep na otwartym połączeniu (SQLite z tabelami w bazie dbo) przez rozszerzenia OrmLite.
    /// Tabele czytane są tak, jak są zapisane: klient, język, obiekt nadrzędny i helper nie zmieniają wyniku.
    /// Zapis (Aktualizuj*) dodaje wiersz, którego klucza nie ma w tabeli, a istniejący aktualizuje.
    /// </summary>
    public class DaneDostep : IDaneDostep
    {
        /// <summary>
        /// The connection is kept as given; nothing here opens, closes or disposes it, so its
        /// lifetime belongs to the caller.
        /// </summary>
        public DaneDostep(IDbConnection polaczenie)
        {
            DbORM = polaczenie;
        }

        public IDbConnection DbORM { get; }

        public IList<T> Pobierz<T>(IKlient zadajacy = null, Expression<Func<T, bool>> warunek = null, object obiektNadrzedny = null, IEvrotecHelper helper = null)
        {
            // Each ProduktBazowy result costs two more queries, and a client product up to two
            // more, so large product lists mean many round trips.
            var wynik = warunek == null ? DbORM.Select<T>() : DbORM.Select(warunek);
            foreach (var produkt in wynik.OfType<ProduktBazowy>())
            {
                UzupelnijProdukt(produkt, zadajacy);
            }
            return wynik;
        }

        public IList<T> Pobierz<T>(int jezykId, IKlient zadajacy, Expression<Func<T, bool>> warunek = null, Expression<Func<T, object>> sortowanie = null, int numerStrony = 1, int rozmiarStrony = int.MaxValue)
        {
            IEnumerable<T> wynik = Pobierz(zadajacy, warunek);
            if (sortowanie != null)
            {
                // Sorting compiles the expression and orders the loaded list, so it never reaches
                // SQL.
                wynik = wynik.OrderBy(sortowanie.Compile());
            }
            // Page numbers below 1 count as 1. The 1L keeps the product in long: page 3 with the
            // default size int.MaxValue gives 2 * int.MaxValue, which Math.Min clamps to
            // int.MaxValue. Page 3 of size 20 skips 40.
            long pominac = (Math.Max(numerStrony, 1) - 1L) * rozmiarStrony;
            return wynik.Skip((int)Math.Min(pominac, int.MaxValue)).Take(rozmiarStrony).ToList();
        }

        public T PobierzPojedynczy<T>(object id, IKlient zadajacy = null, IEvrotecHelper helper = null)
        {
            if (id == null)
            {
                return default;
            }
            // For a type Foo with no alias and a property Id this gives SELECT * FROM "Foo" WHERE
            // "Id" = @id, and the id value itself is passed as a parameter.
            var sql = $"SELECT * FROM {Cytuj(NazwaTabeli(typeof(T)))} WHERE {Cytuj(NazwaKolumny(Klucz(typeof(T))))} = @id";
            var obiekt = DbORM.SqlList<T>(sql, new { id }).FirstOrDefault();
            if (obiekt is ProduktBazowy produkt)
            {
                UzupelnijProdukt(produkt, zadajacy);
            }
            return obiekt;
        }

        /// <summary>
        /// Produkt z tabeli Produkt dostaje jednostki (ProduktJednostka, nazwy z Jednostka; podstawowa ma Podstawowa = 1)
        /// i Id swoich cech (ProduktCecha), a produkt klienta także łączny stan w magazynach klienta (ProduktStan; magazyny
        /// o symbolach z Klient.DostepneMagazyny, gdy klient je ma) i swoją cenę płaską (wiersz FlatCeny klienta i produktu).
        /// </summary>
        private void UzupelnijProdukt(ProduktBazowy produkt, IKlient klient)
        {
            produkt.bazoweID = produkt.Id;
            // The LEFT JOIN keeps a unit whose Jednostka row is missing, with a null Nazwa.
            var jednostki = DbORM.SqlList<JednostkaZBazy>(
                @"SELECT pj.JednostkaId AS Id, pj.PrzelicznikIlosc AS Przelicznik, pj.Zaokraglenie, pj.Podstawowa, j.Nazwa
                  FROM ProduktJednostka pj LEFT JOIN Jednostka j ON j.Id = pj.JednostkaId WHERE pj.ProduktId = @Id", new { produkt.Id });
            produkt.Jednostki = jednostki.Cast<JednostkaProduktu>().ToList();
            // Null when no unit row is flagged Podstawowa.
            produkt.JednostkaPodstawowa = jednostki.FirstOrDefault(x => x.Podstawowa);
            produkt.IdCechPRoduktu = new HashSet<long>(DbORM.SqlList<long>("SELECT CechaId FROM ProduktCecha WHERE ProduktId = @Id", new { produkt.Id }));
            if (produkt is ProduktKlienta produktKlienta)
            {
                // A null client keeps the Klient already on the product.
                produktKlienta.Klient = klient ?? produktKlienta.Klient;
                // No client or no warehouse symbols means no Symbol filter, so stock sums over
                // every warehouse. Symbols go into the SQL text with single quotes doubled, e.g. A
                // and B'C become IN ('A','B''C').
                var magazyny = klient?.DostepneMagazyny ?? new string[0];
                produktKlienta.IloscLaczna = DbORM.SqlScalar<decimal>(
                    $@"SELECT SUM(s.Stan) FROM ProduktStan s JOIN Magazyn m ON m.Id = s.MagazynId WHERE s.ProduktId = @Id
                       {(magazyny.Length == 0 ? "" : "AND m.Symbol IN ('" + string.Join("','", magazyny.Select(x => x.Replace("'", "''"))) + "')")}",
                    new { produkt.Id });
                // Without a client no price is read, and FlatCeny ends up null.
                var cena = klient == null ? null : DbORM.SqlList<CenaPlaska>(
                    @"SELECT f.CenaNettoDokladna, f.CenaHurtowaNetto, w.WalutaB2b AS Waluta FROM FlatCeny f LEFT JOIN Waluta w ON w.Id = f.WalutaId
                      WHERE f.KlientId = @KlientId AND f.ProduktId = @Id", new { KlientId = klient.Id, produkt.Id }).FirstOrDefault();
                // CenaNetto uses decimal.Round's default to-even rule, so an exact price of 12.345
                // shows as 12.34 while CenaNettoDokladna keeps 12.345. Both carry the currency
                // name from the joined Waluta row.
                produktKlienta.FlatCeny = cena == null ? null : new FlatCeny
                {
                    CenaNettoDokladna = cena.CenaNettoDokladna,
                    CenaNettoBezGradacji = cena.CenaNettoDokladna,
                    CenaNetto = new WartoscLiczbowa(decimal.Round(cena.CenaNettoDokladna, 2), cena.Waluta),
                    CenaHurtowaNetto = new WartoscLiczbowa(cena.CenaHurtowaNetto, cena.Waluta),
                    CenaHurtowaBrutto = new WartoscLiczbowa(cena.CenaHurtowaNetto * (1 + (produkt.Vat ?? 0) / 100), cena.Waluta),
                    Rabat = Kwoty.WyliczRabatDlaUzyskaniaCeny(cena.CenaHurtowaNetto, cena.CenaNettoDokladna)
                };
            }
        }

        /// <summary> Wiersz cen płaskich klienta (jak wysyła ERP przez api3/flatPrice) z nazwą waluty. </summary>
        private class CenaPlaska
        {
            public decimal CenaNettoDokladna { get; set; }

            public decimal CenaHurtowaNetto { get; set; }

            /// <summary>
            /// Null when the price row's WalutaId has no matching Waluta row, because of the LEFT
            /// JOIN.
            /// </summary>
            public string Waluta { get; set; }
        }

        /// <summary>
        /// Podstawowa only serves to pick the base unit; the rows are stored on the product cast to
        /// JednostkaProduktu.
        /// </summary>
        private class JednostkaZBazy : JednostkaProduktu
        {
            public bool Podstawowa { get; set; }
        }

        public T PobierzPojedynczy<T>(object id, int jezykId, IKlient zadajacy)
        {
            return PobierzPojedynczy<T>(id, zadajacy);
        }

        public T PobierzPojedynczy<T>(Expression<Func<T, bool>> warunek, IKlient zadajacy = null, IEvrotecHelper helper = null)
        {
            // Takes the first matching row as OrmLite returns it, with no sort applied.
            var obiekt = DbORM.FirstOrDefault(warunek);
            if (obiekt is ProduktBazowy produkt)
            {
                UzupelnijProdukt(produkt, zadajacy);
            }
            return obiekt;
        }

        public List<T> PobierzWgSql<T>(string sql, object parametry = null)
        {
            // Parameters are bound by name from the properties of parametry.
            return DbORM.SqlList<T>(sql, parametry);
        }

        public T PobierzWgSqlSkalar<T>(string sql, object parametry = null)
        {
            return DbORM.SqlScalar<T>(sql, parametry);
        }

        public void AktualizujPojedynczy<T>(T obiekt, IKlient zadajacy = null)
        {
            DbORM.Save(obiekt);
        }

        public void AktualizujListe<T>(IEnumerable<T> obiekty, IKlient zadajacy = null)
        {
            DbORM.SaveAll(obiekty);
        }

        /// <summary> Zapisuje obiekty; nowym wierszom z kluczem [AutoIncrement] wpisuje klucz nadany przez bazę. </summary>
        public void SaveAll_UzupelnijKlucze<T>(IEnumerable<T> obiekty)
        {
            DbORM.SaveAll(obiekty);
        }

        public void UsunPojedynczy<T>(object id)
        {
            DbORM.DeleteById<T>(id);
        }

        public void UsunWybrane<T, TKlucz>(Expression<Func<T, bool>> warunek)
        {
            DbORM.Delete(warunek);
        }

        public void Usun<T, TKlucz>(IEnumerable<TKlucz> idObiektow)
        {
            // TKlucz only types the id list; the ids are collected into a list before the delete.
            DbORM.DeleteByIds<T>(idObiektow.ToList());
        }

        /// <summary> Nowy, niezapisany obiekt danego typu (np. wiersz importu, który nie ma jeszcze odpowiednika w bazie). </summary>
        public object StworzPusty(Type typ, IKlient zadajacy, int jezykId)
        {
            // Activator.CreateInstance needs a public parameterless constructor and throws
            // MissingMethodException otherwise.
            return Activator.CreateInstance(typ);
        }

        private static string NazwaTabeli(Type typ)
        {
            var alias = typ.GetCustomAttributes(typeof(AliasAttribute), true).OfType<AliasAttribute>().FirstOrDefault();
            return alias != null ? alias.Name : typ.Name;
        }

        /// <summary> Klucz jak w OrmLite: pole z [PrimaryKey], inaczej Id. </summary>
        private static PropertyInfo Klucz(Type typ)
        {
            var pola = typ.GetProperties(BindingFlags.Public | BindingFlags.Instance);
            // Because this throws, PobierzPojedynczy with a non-null id on a type with neither key
            // fails before any query.
            return pola.FirstOrDefault(x => x.IsDefined(typeof(PrimaryKeyAttribute), true))
                ?? pola.FirstOrDefault(x => string.Equals(x.Name, "Id", StringComparison.OrdinalIgnoreCase))
                ?? throw new InvalidOperationException($"Typ {typ.Name} nie ma klucza (pola z [PrimaryKey] ani Id).");
        }

        private static string NazwaKolumny(PropertyInfo pole)
        {
            var alias = pole.GetCustomAttributes(typeof(AliasAttribute), true).OfType<AliasAttribute>().FirstOrDefault();
            return alias != null ? alias.Name : pole.Name;
        }

        private static string Cytuj(string nazwa)
        {
            // Example: a name ab"c becomes "ab""c".
            return "\"" + nazwa.Replace("\"", "\"\"") + "\"";
        }
    }
}
