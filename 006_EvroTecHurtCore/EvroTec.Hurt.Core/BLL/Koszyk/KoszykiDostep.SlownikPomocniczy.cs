using System;
using System.Collections.Generic;
using System.Linq;
using FastMember;

namespace EvroTec.Hurt.Core.BLL.Koszyk
{
    public partial class KoszykiDostep
    {
        /// <summary>
        /// Dla każdego produktu klienta zbiera wartości pól, po których dopasowywane są pozycje wczytywane z pliku (np. kod, kod kreskowy).
        /// Pola, których produkt nie ma, i puste wartości są pomijane; wartości porównywane są bez względu na wielkość liter.
        /// </summary>
        private List<(HashSet<string> Wartosci, ProduktKlienta Obiekt)> ZbudujslownikPomocniczy(IList<ProduktKlienta> produktyKlienta, HashSet<string> polaPoKtorychDopasowujemyProdukty)
        {
            var akcesor = TypeAccessor.Create(typeof(ProduktKlienta));
            var pola = new HashSet<string>(akcesor.GetMembers().Select(x => x.Name));
            var polaProduktu = (polaPoKtorychDopasowujemyProdukty ?? new HashSet<string>()).Where(pola.Contains).ToList();

            var wynik = new List<(HashSet<string> Wartosci, ProduktKlienta Obiekt)>(produktyKlienta.Count);
            foreach (var produkt in produktyKlienta)
            {
                var wartosci = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (var pole in polaProduktu)
                {
                    var wartosc = akcesor[produkt, pole]?.ToString()?.Trim();
                    if (!string.IsNullOrEmpty(wartosc))
                    {
                        wartosci.Add(wartosc);
                    }
                }
                wynik.Add((wartosci, produkt));
            }
            return wynik;
        }
    }
}
