using System.Collections.Generic;
using EvroTec.Hurt.Core.BLL.Interfejsy.AkcjeKoszyka;
using EvroTec.Hurt.Core.BLL.Interfejsy.AkcjeKoszyka.PolaSystemowe;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.BLL.Web
{
    /// <summary>
    /// Dodatkowe pole koszyka z wartością wybraną przez klienta (zapisywane w parametrach koszyka).
    /// </summary>
    public class DodatkowePoleKoszyka
    {
        public DodatkowePoleKoszyka()
        {
        }

        public DodatkowePoleKoszyka(IPoleSystemoweKoszyka pole, RegulaCalegoKoszyka regula, string walidatorPola, string komunikatBleduWalidatora)
        {
            IdModulu = regula.Id;
            Opis = pole.NazwaDlaKlienta;
            Pozycja = pole.Pozycja;
            Kolejnosc = pole.Kolejnosc;
            Wymagane = pole.Wymagane;
            WalidatorPola = walidatorPola;
            KomunikatBleduWalidatora = komunikatBleduWalidatora;
        }

        public DodatkowePoleKoszyka(IPoleWlasneKoszyka pole, RegulaCalegoKoszyka regula, string[] wybraneWartosci, string walidatorPola, string komunikatBleduWalidatora)
        {
            IdModulu = regula.Id;
            Symbol = pole.Symbol;
            Opis = pole.NazwaDlaKlienta;
            TypPolaKoszyka = pole.TypPolaKoszyka;
            TypPola = pole.TypPola;
            Pozycja = pole.Pozycja;
            Kolejnosc = pole.Kolejnosc;
            Wymagane = pole.Wymagane;
            MultiWybor = pole.MultiWybor;
            DodatkoweParametryKontrolki = pole.DodatkoweParametryKontrolki ?? new Dictionary<string, object>();
            WybraneWartosci = wybraneWartosci;
            WalidatorPola = walidatorPola;
            KomunikatBleduWalidatora = komunikatBleduWalidatora;
        }

        /// <summary> Id reguły koszyka (modułu), która definiuje pole. </summary>
        public long IdModulu { get; set; }

        public string Symbol { get; set; }

        public string Opis { get; set; }

        public SymboleModulowKoszyka TypPolaKoszyka { get; set; }

        public TypDodatkowegoPolaKoszykowego TypPola { get; set; }

        public PozycjaNaWidokuKoszyka Pozycja { get; set; }

        public int Kolejnosc { get; set; }

        public bool Wymagane { get; set; }

        public bool MultiWybor { get; set; }

        public Dictionary<string, object> DodatkoweParametryKontrolki { get; set; } = new Dictionary<string, object>();

        public string[] WybraneWartosci { get; set; }

        /// <summary> Wybrane wartości połączone przecinkiem. </summary>
        public string Wartosc => WybraneWartosci == null ? null : string.Join(",", WybraneWartosci);

        public string WalidatorPola { get; set; }

        public string KomunikatBleduWalidatora { get; set; }
    }
}
