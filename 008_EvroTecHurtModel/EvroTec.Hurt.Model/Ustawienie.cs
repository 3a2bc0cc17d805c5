namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Ustawienie platformy (tabela Ustawienie): Symbol to nazwa pola konfiguracji, Wartosc jego wartość zapisana jako JSV.
    /// </summary>
    public class Ustawienie
    {
        public string Id { get; set; }

        public string Symbol { get; set; }

        public object Wartosc { get; set; }
    }
}
