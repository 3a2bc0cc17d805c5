/*
 * Catalogue print source: Koszyk, Dokument or ListaProduktow, valued 0 to 2.
 */
namespace EvroTec.Hurt.Model.Enums
{
	public enum TypDrukowaniaKatalogu
    {
        Koszyk = 0,
        Dokument = 1,
        ListaProduktow = 2,
    }
}
