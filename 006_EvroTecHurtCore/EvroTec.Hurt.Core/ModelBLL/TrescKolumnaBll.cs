namespace EvroTec.Hurt.Core.ModelBLL
{
    /// <summary>
    /// Kolumna wiersza treści strony w warstwie logiki.
    /// </summary>
    public class TrescKolumnaBll
    {
    }
}
