/*
 * Family name placement options with spaced values 1, 5, 10 and 100.
 */
namespace EvroTec.Hurt.Model.Enums
{
	public enum PozycjaNazwaRodziny
	{
		NadWszystkim_OsobnaLinia = 1,
		NadDziecmi_ObokZdjecia_OsobnaLinia = 5,
		KolumnaRazemZDziecmi = 10,
		NiePokazujWOgole = 100
	}
}
