/*
 * Deployment type: Localhost (0), Produkcja (10) or Testowe (20).
 */
namespace EvroTec.Hurt.Model.Enums
{
	public enum TypWdrozenia
	{
		Localhost = 0,
		Produkcja = 10,
		Testowe = 20
	}
}
