/*
 * Registration-form field enum with a single member, NipWyszukiwarka, valued 0.
 */
namespace EvroTec.Hurt.Model.Enums
{
    public enum PoleFormularzaRejestracyjnego
    {
        NipWyszukiwarka
    }
}
