namespace EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy
{
    /// <summary>
    /// Zadanie z tabeli Zadanie: moduł, reguła lub warunek zbudowany z parametrów dynamicznych.
    /// </summary>
    public class Zadanie
    {
    }
}
