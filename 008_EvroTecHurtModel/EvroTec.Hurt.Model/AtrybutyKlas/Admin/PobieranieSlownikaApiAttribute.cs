namespace EvroTec.Hurt.Model.AtrybutyKlas.Admin
{
    /// <summary>
    /// Słownik wartości pola pobierany z trasy API, np. "/api3/feature/dictionary"
    /// </summary>
    public class PobieranieSlownikaApiAttribute : PobieranieSlownika
    {
        public PobieranieSlownikaApiAttribute(string path) : base(null, SlownikTyp.ZApi)
        {
            CustomowyLinkPobieraniaDanych = path;
        }
    }
}
