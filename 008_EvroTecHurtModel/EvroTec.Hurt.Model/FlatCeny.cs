using System.Collections.Generic;
using EvroTec.Hurt.Model.TypeConverter;

namespace EvroTec.Hurt.Model
{
    public class FlatCeny
    {
        /// <summary> Cena netto klienta (zaokrąglona, w walucie klienta). </summary>
        public WartoscLiczbowa CenaNetto { get; set; }

        public WartoscLiczbowa CenaHurtowaNetto { get; set; }

        /// <summary> Cena netto klienta bez zaokrąglenia. </summary>
        public decimal CenaNettoDokladna { get; set; }

        public decimal CenaNettoBezGradacji { get; set; }

        /// <summary> Rabat klienta (procent) względem ceny hurtowej. </summary>
        public decimal Rabat { get; set; }

        /// <summary> Poziomy gradacji, według której wyliczono cenę (null, gdy cena nie pochodzi z gradacji). </summary>
        public List<PoziomGradacji> GradacjaUzytaDoLiczeniaCeny_Poziomy { get; set; }
    }
}
