using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.BLL.Web
{
    /// <summary>
    /// Dodatkowe pola koszyka pokazywane w jednym miejscu widoku koszyka.
    /// </summary>
    public class DodatkowePolaKoszykaPogrupowane
    {
        public PozycjaNaWidokuKoszyka Pozycja { get; set; }

        public DodatkowePoleKoszyka[] Pola { get; set; }
    }
}
