using System.Collections.Generic;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;

namespace EvroTec.Hurt.Core.BLL.Interfejsy.AkcjeKoszyka
{
    /// <summary>
    /// Dodatkowe pole koszyka zdefiniowane przez administratora (wypełniane przez klienta).
    /// </summary>
    public interface IPoleWlasneKoszyka : IGrupaZadania
    {
        long Id { get; }

        string NazwaDlaKlienta { get; }

        string Symbol { get; }

        /// <summary> Czy wartość pola zapisać w dodatkowych polach zamówienia dla ERP. </summary>
        bool ZapisujDoErpa { get; }

        SymboleModulowKoszyka TypPolaKoszyka { get; }

        TypDodatkowegoPolaKoszykowego TypPola { get; }

        PozycjaNaWidokuKoszyka Pozycja { get; }

        int Kolejnosc { get; }

        bool Wymagane { get; }

        bool MultiWybor { get; }

        Dictionary<string, object> DodatkoweParametryKontrolki { get; }
    }
}
