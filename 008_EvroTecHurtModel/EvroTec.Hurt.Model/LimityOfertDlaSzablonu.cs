namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Wiersz funkcji bazy LimityOfertDlaSzablonu (limity ofert szablonu limitów klienta)
    /// </summary>
    public class LimityOfertDlaSzablonu
    {
    }
}
