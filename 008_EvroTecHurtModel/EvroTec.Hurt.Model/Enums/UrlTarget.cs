using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
	/// <summary>
	/// Link target: the same window (0), a new window (1) or a modal window (2).
	/// </summary>
	public enum UrlTarget
	{
		[FriendlyName("To samo okno")]
		None = 0,
		[FriendlyName("Nowe okno")]
		NewWindow = 1,
		[FriendlyName("Okno modalne")]
		Modal = 2
	}
}
