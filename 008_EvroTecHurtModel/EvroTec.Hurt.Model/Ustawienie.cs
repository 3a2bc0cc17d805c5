namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Ustawienie platformy (tabela Ustawienie): symbol ustawienia i wartość zapisana jako JSV.
    /// </summary>
    public class Ustawienie
    {
        public string Symbol { get; set; }

        public string Wartosc { get; set; }
    }
}
