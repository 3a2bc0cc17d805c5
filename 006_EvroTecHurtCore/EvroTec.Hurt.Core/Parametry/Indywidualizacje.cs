namespace EvroTec.Hurt.Core.Parametry
{
    /// <summary>
    /// Słownik używany w indywidualizacji na karcie produktu, 
    /// niezbedny aby połączyc id indywidualizacji z koncrenymi wartościami 
    /// </summary>
    public class Indywidualizacje
    {
        /// <summary>
        /// Wartosc holds every value given for this one id.
        /// </summary>
        public int IdIndywidualizacji { get; set; }
        public string[] Wartosc { get; set; }
    }
}
