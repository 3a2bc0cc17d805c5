/*
 * Warehouse roles: "Magazyn dla mm-ek" (0) and the fulfilling warehouse (1).
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
    public enum MagazynyPola
	{
		[FriendlyName("Magazyn dla mm-ek")]
		MagazynDlaMM=0,
        [FriendlyName("Magazyn realizujący")]
        Realizujący = 1
	}
}
