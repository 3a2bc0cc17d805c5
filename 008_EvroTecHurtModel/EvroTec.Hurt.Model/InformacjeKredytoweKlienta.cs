/*
 * Holds a client's credit limit (WartoscKredytu) and the part already used (WykorzystanyKredyt).
 * Both are decimals set by the constructor and can be changed afterwards.
 */
namespace EvroTec.Hurt.Model
{
    public class InformacjeKredytoweKlienta
    {
        public InformacjeKredytoweKlienta(decimal wartoscKredytu, decimal iloscWykorzystanegoKredytu)
        {
            WartoscKredytu = wartoscKredytu;
            WykorzystanyKredyt = iloscWykorzystanegoKredytu;
        }

        public decimal WartoscKredytu { get; set; }
        public decimal WykorzystanyKredyt { get; set; }
    }
}
