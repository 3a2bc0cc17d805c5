namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Zamiennik produktu (tabela ProduktyZamienniki).
    /// </summary>
    public class ProduktyZamienniki
    {
    }
}
