namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Ilość produktu w koszyku ze wszystkimi parametrami (jednostka, przelicznik, typ pozycji).
    /// </summary>
    public class PelneParametryIlosciProduktu
    {
    }
}
