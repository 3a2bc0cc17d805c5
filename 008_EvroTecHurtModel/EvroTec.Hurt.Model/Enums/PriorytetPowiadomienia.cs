/*
 * Notification priority enum with one member, Normalny, valued 0.
 */
namespace EvroTec.Hurt.Model.Enums
{
    public enum PriorytetPowiadomienia
    {
        Normalny
    }
}
