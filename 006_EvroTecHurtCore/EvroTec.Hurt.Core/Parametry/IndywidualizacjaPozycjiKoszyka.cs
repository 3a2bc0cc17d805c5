/*
 * Pairs an individualization ID with its values for one basket position.
 */
namespace EvroTec.Hurt.Core.Parametry
{
    public class IndywidualizacjaPozycjiKoszyka
    {
        public long IndywidualizacjaID { get; set; }
        public string[] Wartosc { get; set; }
        public long PozycjaId { get; set; }
    }
}
