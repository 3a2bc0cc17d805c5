/*
 * VAT type: EU (1), export (2) or domestic (3).
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
	public enum TypVatu
	{
		[FriendlyName("Unijny (EU)")]
		Unijny = 1,

		[FriendlyName("Eksportowy")]
		Eksportowy = 2,

		[FriendlyName("Krajowy")]
		Krajowy = 3,
	}
}
