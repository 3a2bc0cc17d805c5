/*
 * Notification groups with implicit values 0 to 5 in declaration order, so inserting a member
 * renumbers every later one.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
    public enum GrupaPowiadomienEnum
    {
        Formularze,
        [FriendlyName("Składanie zamówień na B2B")]
        ZamowieniaB2B,
        Klient,
		[FriendlyName("Dokumenty z ERP")]
		DokumentyERP,
		Subkonta,
		[FriendlyName("Produkty")]
		Produkty
	}
}
