namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Jednostka miary (tabela Jednostka).
    /// </summary>
    public class Jednostka
    {
        public long Id { get; set; }
    }
}
