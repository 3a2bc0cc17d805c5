/*
 * Declares an interface with no members, so implementing it requires nothing.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Visibility
{
    public interface IObiektWidocznyDlaOkreslonychKlientow
    {
    }
}
