/*
 * Computes the price after a discount that is given as an amount off, a final price, or a
 * percentage, and clamps the result at zero.
 */
using EvroTec.Hurt.Api.SdkModel.SdkEnum;

namespace EvroTec.Hurt.Model.Helpers
{
    public static class DiscountHelper
    {
        public static decimal WyliczCenePoRabacie(decimal cenaWyjsciowa, decimal wartoscRabatu, RabatSposob typWartosci)
        {
            // A discount type not listed below leaves the price at 0. Example: 100 with Wartosc 30
            // gives 70, and with Wartosc 130 gives -30, which is clamped to 0.
            decimal cena = default;
            switch (typWartosci)
            {
                case RabatSposob.Wartosc:
                    cena = cenaWyjsciowa - wartoscRabatu;
                    break;
                case RabatSposob.WartoscKoncowa:
                    cena = wartoscRabatu;
                    break;
                case RabatSposob.Procentowy:
                    cena = Kwoty.WyliczCenePoRabacie(cenaWyjsciowa, wartoscRabatu);
                    break;
                default:
                    break;
            }

            if (cena < 0)
                cena = 0;

            return cena;
        }
    }
}
