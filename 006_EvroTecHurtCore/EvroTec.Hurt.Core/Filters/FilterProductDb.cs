/*
 * Collects AND-joined SQL conditions on products aliased as p. List values become numbered
 * parameters in Parametry, and Where returns the fragment to append to a query that selects
 * products under that alias. Calls chain and accumulate on the same instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.Filters
{
    /// <summary>
    /// Warunki na produkty (tabela Produkt pod aliasem p) zbierane jako fragment WHERE z parametrami.
    /// Pozostałe warunki kontraktu nie są wołane przez żadne zadanie tego wydania.
    /// </summary>
    public class FilterProductDb : IFilterProductDb
    {
        private readonly List<string> warunki = new List<string>();

        public Dictionary<string, object> Parametry { get; } = new Dictionary<string, object>();

        /// <summary> " WHERE ..." z zebranych warunków albo pusty tekst. </summary>
        public string Where => warunki.Count == 0 ? "" : " WHERE " + string.Join(" AND ", warunki);

        /// <summary>
        /// A null or empty id list yields p.Id IN (NULL), which matches no row.
        /// </summary>
        public IFilterProductDb ProductsIdsEquals(long[] productIds)
        {
            warunki.Add($"p.Id IN ({Lista("id", productIds)})");
            return this;
        }

        public IFilterProductDb WithEan()
        {
            // A barcode made only of spaces counts as missing, just like NULL.
            warunki.Add("p.KodKreskowy IS NOT NULL AND TRIM(p.KodKreskowy) <> ''");
            return this;
        }

        public IFilterProductDb CechyMustHaveAny(params long[] cechyIds)
        {
            // A product qualifies if at least one of its ProduktCecha rows has any of the given
            // feature ids. With no ids, IN (NULL) makes the EXISTS false, so no product qualifies.
            warunki.Add($"EXISTS (SELECT 1 FROM ProduktCecha pc WHERE pc.ProduktId = p.Id AND pc.CechaId IN ({Lista("cecha", cechyIds)}))");
            return this;
        }

        public IFilterProductDb OnlyActive()
        {
            // Only products whose Widoczny flag is 1.
            warunki.Add("p.Widoczny = 1");
            return this;
        }

        /// <summary> Lista parametrów @prefiksN dla IN (...); pusta lista daje NULL, więc warunek nie jest spełniony. </summary>
        private string Lista(string prefiks, long[] wartosci)
        {
            // Returns the literal NULL because an empty IN () is invalid SQL, and x IN (NULL) is
            // never true.
            if (wartosci == null || wartosci.Length == 0)
            {
                return "NULL";
            }
            var nazwy = new List<string>();
            foreach (long wartosc in wartosci)
            {
                // Numbering continues across prefixes. For example, after ids 4 and 5 became id0
                // and id1, a feature id 8 becomes cecha2.
                string nazwa = prefiks + Parametry.Count;
                Parametry[nazwa] = wartosc;
                nazwy.Add("@" + nazwa);
            }
            return string.Join(", ", nazwy);
        }

        #region Niewołane przez zadania tego wydania

        IFilterProductDb IFilterProductDb.CreateDate(DateTime date, ComparerEnum eqalParam) => throw new NotSupportedException();
        IFilterProductDb IFilterProductDb.CechyMustHaveAll(long[] cechyIds) => throw new NotSupportedException();
        IFilterProductDb IFilterProductDb.CechyMustNotHaveAny(long[] cechyIds) => throw new NotSupportedException();
        IFilterProductDb IFilterProductDb.TypMustBe(TypProduktu[] typ) => throw new NotSupportedException();
        IFilterProductDb IFilterProductDb.PhotoMustHave() => throw new NotSupportedException();
        IFilterProductDb IFilterProductDb.SentInNewMail() => throw new NotSupportedException();
        IFilterProductDb IFilterProductDb.SentNotInNewMail() => throw new NotSupportedException();
        IFilterProductDb IFilterProductDb.OnStock(int[] warehouseIds) => throw new NotSupportedException();
        IFilterProductDb IFilterProductDb.OnStockMoreThanMinLevel(decimal multipleMinLevelProduct, int[] warehouseIds) => throw new NotSupportedException();
        IFilterProductDb IFilterProductDb.NotOnStock(int[] warehouseIds, int minimalStock) => throw new NotSupportedException();
        IFilterProductDb IFilterProductDb.OnStockMoreThan(decimal minQty, int[] warehouseIds) => throw new NotSupportedException();

        #endregion
    }
}
