using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.BLL.Interfejsy.AkcjeKoszyka.PolaSystemowe
{
    /// <summary>
    /// Pole systemowe koszyka (np. wybór adresu, płatności, dostawy) pokazywane jako dodatkowe pole koszyka.
    /// </summary>
    public interface IPoleSystemoweKoszyka : IGrupaZadania
    {
        string NazwaDlaKlienta { get; }

        PozycjaNaWidokuKoszyka Pozycja { get; }

        int Kolejnosc { get; }

        bool Wymagane { get; }
    }
}
