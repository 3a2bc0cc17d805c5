/*
 * Holds the data for adding one product to a basket: product Id, quantity, optional unit Id,
 * description, line type and an Indywidualizacje array. It carries no logic or validation.
 */
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.Parametry
{
    /// <summary>
    /// Parametry dodania produktu do koszyka.
    /// </summary>
    public class ParametryDodawaniaProduktuDoKoszyka
    {
        public long IdProduktu { get; set; }

        public decimal Ilosc { get; set; }

        public long? IdJednostki { get; set; }

        public string Opis { get; set; }

        public TypPozycjiKoszyka TypPozycji { get; set; }

        public Indywidualizacje[] Indywidualizacje { get; set; }
    }
}
