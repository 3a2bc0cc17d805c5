/*
 * Google Translate control layout: a button that opens a language list (0) or a dropdown field
 * (1).
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
    public enum GoogleTranslateControlLayoutType
	{
		[FriendlyName("Przycisk, którego kliknięcie powoduje otwarcie listy języków")]
		Standard = 0,

		[FriendlyName("Pole rozwijane")]
		Dropdown = 1
	}
}
