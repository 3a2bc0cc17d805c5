/*
 * Declares no members, so implementing it only marks a type.
 */
namespace EvroTec.Hurt.Model.Interfaces.Sync
{
    public interface ISyncProvider
    {
    }
}
