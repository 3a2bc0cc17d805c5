/*
 * Summary rows that can be chosen for display, per their labels: net and gross price, VAT amount,
 * value after discount, shipping, weight, volume, the overall total, values before discount, and
 * net and gross discount. Values run from 0 to 12 with no gaps, so a new member takes 13 or higher
 * to leave the existing numbers unchanged.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
	public enum ElementyDoPokazaniaWPodsumowaniu
    {
        [FriendlyName("Cena netto")]
        CenaNetto = 0,
        [FriendlyName("Cena brutto")]
        CenaBrutto = 1,
        [FriendlyName("Wartość VAT")]
        WartoscVat = 2,
        [FriendlyName("Wartość po rabacie")]
        WartoscPoRabacie = 3,
        [FriendlyName("Przesyłka")]
        Przesylka = 4,
        [FriendlyName("Waga")]
        Waga = 5,
        [FriendlyName("Objętość")]
        Objetosc = 6,
        [FriendlyName("Podsumowanie")]
        Podsumowanie = 7,
        /// <summary>
        /// Value 8 comes after Podsumowanie, so the numeric order does not keep the net and gross
        /// variants together.
        /// </summary>
        [FriendlyName("Wartość po rabacie brutto")]
        WartoscPoRabacieBrutto = 8,
        [FriendlyName("Wartość przed rabatem netto")]
        WartoscPrzedRabatemNetto = 9,
        [FriendlyName("Wartość przed rabatem brutto")]
        WartoscPrzedRabatemBrutto = 10,
        [FriendlyName("Rabat netto")]
        RabatNetto = 11,
        [FriendlyName("Rabat brutto")]
        RabatBrutto = 12,
    }
}
