namespace EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy
{
    /// <summary>
    /// Jeden krok ścieżki dezaktywacji zadania: moduł i moduły (po id), przez które został wyłączony.
    /// </summary>
    public class PowodBlokady
    {
        public long modulId { get; set; }

        public long[] powodDezaktywacji { get; set; }
    }
}
