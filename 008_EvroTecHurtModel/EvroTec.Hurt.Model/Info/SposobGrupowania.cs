/*
 * A single-member enum whose only value, 0, is also its default.
 */
namespace EvroTec.Hurt.Model.Info
{
    public enum SposobGrupowania
    {
        ListaElementowPolaczonaMvcAccordion
    }
}
