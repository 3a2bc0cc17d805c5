/*
 * An interface with no members, so implementing it requires nothing.
 */
namespace EvroTec.Hurt.Model.Web.Koszyk.ElementyListyPozycji
{
    public interface IElementListaPozycjiMetka
    {
    }
}
