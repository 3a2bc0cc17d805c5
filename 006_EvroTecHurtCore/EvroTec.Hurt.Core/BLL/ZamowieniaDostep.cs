/*
 * Numbers and writes orders in the Zamowienie and ZamowienieProdukt tables. AktualizujZamowienia
 * inserts the header, takes its new row id and inserts each line with that id as DokumentId; both
 * inserts go through Wstaw. GenerujNumerZamowienia counts the year's orders.
 */
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Interfaces;
using ServiceStack.OrmLite;

namespace EvroTec.Hurt.Core.BLL
{
    /// <summary>
    /// Zamówienia złożone na platformie (tabele Zamowienie i ZamowienieProdukt).
    /// </summary>
    public class ZamowieniaDostep : IZamowieniaDostep
    {
        private readonly IDaneDostep daneDostep;

        public ZamowieniaDostep(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        /// <summary> Numer tymczasowy: kolejny numer zamówienia złożonego w danym roku, np. B2B/7/2025. </summary>
        public string GenerujNumerZamowienia(IKlient klient, int rok)
        {
            // Counts all orders whose DataUtworzenia falls in that year; strftime returns the year
            // as text, hence rok.ToString().
            var ilosc = daneDostep.DbORM.SqlScalar<long>("SELECT COUNT(*) FROM Zamowienie WHERE strftime('%Y', DataUtworzenia) = @rok", new { rok = rok.ToString() });
            // Example: six orders in 2025 give B2B/7/2025, and a year with no orders gives number
            // 1.
            return $"B2B/{ilosc + 1}/{rok}";
        }

        public long AktualizujZamowienia(Zamowienie zamowienie, List<ZamowieniaProduktyBLL> pozycje)
        {
            var z = zamowienie;
            var id = Wstaw("Zamowienie", new
            {
                z.KlientId, z.StatusId, z.NazwaDokumentu, z.NumerTymczasowyZamowienia, z.NumerWlasnyZamowieniaKlienta, z.DataUtworzenia,
                z.TerminDostawy, z.WalutaId, z.walutaB2b, z.PoziomCenyId, z.WartoscNetto, z.WartoscBrutto, z.Uwagi, z.Adres, z.NazwaDostawy,
                z.KodPunktuOdbioru, z.IdSposobuPlatnosciErp, z.NazwaPlatnosci, z.MagazynRealizujacy, z.MagazynDlaMm, z.MiejsceKosztow,
                z.KategoriaZamowienia, z.DefinicjaDokumentuErp, z.DodatkowePola, z.PracownikSkladajacyId, z.IdRegulKtoreZostalyUruchomione, z.CouponCode
            });
            foreach (var p in pozycje)
            {
                // Set before the insert so the line row points at the header just written; the
                // caller's line objects keep the id too.
                p.DokumentId = id;
                Wstaw("ZamowienieProdukt", new
                {
                    p.DokumentId, p.ProduktId, p.ProduktIdBazowy, p.JednostkaMiary, p.Opis, p.TypPozycji, p.DataDodaniaProduktu,
                    Ilosc = p.PozycjaDokumentuIlosc.Wartosc, WartoscNetto = p.PozycjaDokumentuWartoscNetto.Wartosc, WartoscBrutto = p.PozycjaDokumentuWartoscBrutto.Wartosc
                });
            }
            return id;
        }

        /// <summary> Dodaje wiersz o kolumnach nazwanych jak pola obiektu i zwraca jego Id. </summary>
        private long Wstaw(string tabela, object wiersz)
        {
            // Property names become both the column names and the @parameters, so each property of
            // the anonymous object must match a column.
            var kolumny = wiersz.GetType().GetProperties().Select(x => x.Name).ToList();
            daneDostep.DbORM.ExecuteSql($"INSERT INTO {tabela} ({string.Join(", ", kolumny)}) VALUES ({string.Join(", ", kolumny.Select(x => "@" + x))})", wiersz);
            // last_insert_rowid returns the rowid of the latest insert on this connection, which
            // is the row just added.
            return daneDostep.DbORM.SqlScalar<long>("SELECT last_insert_rowid()");
        }
    }
}
