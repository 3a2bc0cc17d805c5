namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Pozycja dokumentu (tabela HistoriaDokumentuProdukt).
    /// </summary>
    public class HistoriaDokumentuProdukt
    {
    }
}
