using System;
using System.Linq;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using ServiceStack.Text;

namespace EvroTec.Hurt.Core.Modules
{
    /// <summary>
    /// Zapis obiektów modułów (moduły platformy, akcje, reguły i ich warunki) w ich tabeli: Id, Typ, Kolejnosc, Komentarz,
    /// Aktywny, RegulaId i cały obiekt w JSV. Działa na połączeniu skryptów aktualizacyjnych (IQueryWrapper), więc zapis
    /// należy do transakcji skryptu, który go woła.
    /// </summary>
    public class TabelaObiektowModulow
    {
        private readonly IQueryWrapper baza;
        private readonly string tabela;

        public TabelaObiektowModulow(IQueryWrapper baza, string tabela)
        {
            this.baza = baza;
            this.tabela = tabela;
        }

        /// <summary> Dodaje obiekt z kolejnym Id (największe + 1) i zwraca to Id. </summary>
        public int Dodaj(object obiekt, Type typ, int kolejnosc, string komentarz, bool aktywny, int? regulaId = null)
        {
            int id = baza.QueryHandler.ExecuteScalar<int>($"SELECT COALESCE(MAX(Id), 0) + 1 FROM {tabela}");
            baza.QueryHandler.ExecuteNonQuery($"INSERT INTO {tabela} (Id, Typ, Kolejnosc, Komentarz, Aktywny, RegulaId, Parametry) VALUES " +
                $"({id}, {Tekst(typ?.AssemblyQualifiedName)}, {kolejnosc}, {Tekst(komentarz)}, {(aktywny ? 1 : 0)}, {regulaId?.ToString() ?? "NULL"}, {Tekst(Jsv(obiekt))})");
            return id;
        }

        public void AktualizujParametry(int id, object obiekt)
        {
            baza.QueryHandler.ExecuteNonQuery($"UPDATE {tabela} SET Parametry = {Tekst(Jsv(obiekt))} WHERE Id = {id}");
        }

        public void Usun(int[] ids)
        {
            baza.QueryHandler.ExecuteNonQuery($"DELETE FROM {tabela} WHERE Id IN ({string.Join(",", ids.DefaultIfEmpty(0))})");
        }

        private static string Jsv(object obiekt) => TypeSerializer.SerializeToString(obiekt, obiekt.GetType());

        private static string Tekst(string wartosc) => wartosc == null ? "NULL" : "'" + wartosc.Replace("'", "''") + "'";
    }
}
