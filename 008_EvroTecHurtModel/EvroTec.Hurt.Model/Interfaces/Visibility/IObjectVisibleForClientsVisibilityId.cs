/*
 * Declares no members; a type implementing it gains only the marker itself.
 */
namespace EvroTec.Hurt.Model.Interfaces.Visibility
{
    public interface IObjectVisibleForClientsVisibilityId
    {
    }
}
