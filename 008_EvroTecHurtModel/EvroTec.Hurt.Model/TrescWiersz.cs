namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Wiersz strony (Tresc), rodzic kolumn z kontrolkami (TrescKolumna).
    /// </summary>
    public class TrescWiersz : TrescCzescWspolna
    {
    }
}
