/*
 * Modal opening mode enum with one member, valued 0.
 */
namespace EvroTec.Hurt.Model.Enums
{
    public enum SposobOtwieraniaModal
    {
        ZalogowaniNieModalNiezalogowaniNieModal
    }
}
