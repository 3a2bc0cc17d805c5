/*
 * Order fields that can be set; the single option is a description for each order line (0).
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
    public enum PolaDoUstawieniaNaZamowieniu
	{

		[FriendlyName("Opis dla każdej pozycji zamówienia")]
		OpisNaPozycjiZamowienia=0
	}
}
