using EvroTec.Hurt.Model.TypeConverter;

namespace EvroTec.Hurt.Model.Helpers
{
    public static class Kwoty
    {
        /// <summary> Cena po rabacie procentowym: cena * (100 - rabat) / 100. </summary>
        public static decimal WyliczCenePoRabacie(decimal cena, decimal rabatProcentowy)
        {
            return cena * (100 - rabatProcentowy) / 100;
        }

        /// <summary> Rabat procentowy, przy którym z ceny wyjściowej wychodzi cena docelowa; 0, gdy cena wyjściowa jest zerowa. </summary>
        public static decimal WyliczRabatDlaUzyskaniaCeny(decimal cena, decimal cenaDocelowa)
        {
            if (cena == 0)
            {
                return 0;
            }

            return (cena - cenaDocelowa) * 100 / cena;
        }

        public static decimal WyliczRabatDlaUzyskaniaCeny(WartoscLiczbowa cena, decimal cenaDocelowa)
        {
            return WyliczRabatDlaUzyskaniaCeny(cena.Wartosc, cenaDocelowa);
        }
    }
}
