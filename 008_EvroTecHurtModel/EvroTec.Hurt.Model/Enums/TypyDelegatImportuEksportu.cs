/*
 * Import and export delegate stages; PrzedZapisem and PoZapisie are aliases of 1 and 10.
 */
namespace EvroTec.Hurt.Model.Enums
{
	public enum TypyDelegatImportuEksportu
	{
		ImportPrzedZapisem=1,
		ImportPoZapisie=10,
		Eksport=20,
		PrzedZapisem = ImportPrzedZapisem,
		PoZapisie = ImportPoZapisie
	}
}
