using System.Collections.Generic;
using EvroTec.Hurt.Core.Contracts.Filters;

namespace EvroTec.Hurt.Core.Filters
{
    /// <summary>
    /// Warunki na waluty (tabela Waluta) zbierane jako fragment WHERE z parametrami.
    /// </summary>
    public class FilterCurrencyDb : IFilterCurrencyDb
    {
        private readonly List<string> warunki = new List<string>();

        public Dictionary<string, object> Parametry { get; } = new Dictionary<string, object>();

        /// <summary> " WHERE ..." z zebranych warunków albo pusty tekst. </summary>
        public string Where => warunki.Count == 0 ? "" : " WHERE " + string.Join(" AND ", warunki);

        public IFilterCurrencyDb FilterByERPSymbol(string symbol)
        {
            string nazwa = "symbol" + Parametry.Count;
            Parametry[nazwa] = symbol;
            warunki.Add($"WalutaErp = @{nazwa}");
            return this;
        }
    }
}
