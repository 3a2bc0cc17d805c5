using System.Collections.Generic;
using EvroTec.Hurt.Core.Contracts.Filters;

namespace EvroTec.Hurt.Core.Filters
{
    /// <summary>
    /// Warunki na powiązania klient-adres (tabela KlientAdres) zbierane jako fragment WHERE z parametrami.
    /// </summary>
    public class FilterClientAddressDb : IFilterClientAddressDb
    {
        private readonly List<string> warunki = new List<string>();

        public Dictionary<string, object> Parametry { get; } = new Dictionary<string, object>();

        /// <summary> " WHERE ..." z zebranych warunków albo pusty tekst. </summary>
        public string Where => warunki.Count == 0 ? "" : " WHERE " + string.Join(" AND ", warunki);

        public void ByAddressId(long addressId)
        {
            string nazwa = "adres" + Parametry.Count;
            Parametry[nazwa] = addressId;
            warunki.Add($"AdresId = @{nazwa}");
        }
    }
}
