/*
 * Table section to show: Thead, Tbody or Tfoot, valued 0 to 2.
 */
namespace EvroTec.Hurt.Model.Enums
{
	public enum JakaCzescTabeliPokazywac
	{
		Thead = 0,
		Tbody = 1,
		Tfoot = 2
	}
}
