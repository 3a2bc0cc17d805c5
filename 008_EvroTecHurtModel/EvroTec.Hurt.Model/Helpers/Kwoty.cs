namespace EvroTec.Hurt.Model.Helpers
{
    public static class Kwoty
    {
        /// <summary> Cena po rabacie procentowym: cena * (100 - rabat) / 100. </summary>
        public static decimal WyliczCenePoRabacie(decimal cena, decimal rabatProcentowy)
        {
            return cena * (100 - rabatProcentowy) / 100;
        }
    }
}
