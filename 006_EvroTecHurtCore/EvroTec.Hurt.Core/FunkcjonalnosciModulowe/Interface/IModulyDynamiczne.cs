using System.Collections.Generic;
using System.IO;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web;

namespace EvroTec.Hurt.Core.FunkcjonalnosciModulowe.Interface
{
    /// <summary>
    /// Wtyczki (MEF) z katalogu Pluginy: rabaty własne, wartości kuponów i sposoby wczytywania koszyka z pliku.
    /// </summary>
    public interface IModulyDynamiczne
    {
        List<(string Format, string Rozszerzenie, string Nazwa, string NazwaPlikuWzorcowego)> DostepneProvidery { get; set; }

        List<(string Klasa, string Nazwa)> AvailableDiscountProviders { get; set; }

        List<(string Klasa, string Nazwa)> AvailableCouponValueDiscountProviders { get; set; }

        /// <summary> Wczytuje wtyczki z katalogu Pluginy pod katalogiem aplikacji (start programu). </summary>
        void LoadPlugins(string baseAppDirectory);

        Dictionary<string, decimal> WczytajInformacjeOWczytywanychPozycjach(string wczytywanyFormat, Stream daneDoPrzetworzenia, ref Dictionary<KomunikatRodzaj, List<Komunikat>> komunikaty, out HashSet<string> poleIndetyfikujaceProdukt);
    }
}
