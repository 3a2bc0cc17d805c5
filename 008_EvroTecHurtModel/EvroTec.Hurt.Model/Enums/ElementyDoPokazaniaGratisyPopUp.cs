/*
 * Elements that can be chosen for display, per their labels: family tag column, photo column,
 * name, symbol, barcode and VAT of the discounted price, valued 0 to 5.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
	public enum ElementyDoPokazaniaGratisyPopUp
    {
		[FriendlyName("Kolumna z metką rodzinową")]
		MetkaRodzinowa = 0,
        [FriendlyName("Kolumna ze zdjęciem")]
        ZdjecieProduktu = 1,
        [FriendlyName("Nazwa")]
        Nazwa = 2,
        [FriendlyName("Symbol")]
        Symbol = 3,
        [FriendlyName("Kod kreskowy")]
        KodKreskowy = 4,
		[FriendlyName("VAT ceny po rabacie")]
		VatCenyPoRabacie = 5
	}
}
