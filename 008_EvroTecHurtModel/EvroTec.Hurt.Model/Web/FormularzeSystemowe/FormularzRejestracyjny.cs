/*
 * An empty class; it declares no members and holds no state.
 */
namespace EvroTec.Hurt.Model.Web.FormularzeSystemowe
{
    public class FormularzRejestracyjny
    {
    }
}
