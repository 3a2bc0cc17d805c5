/*
 * Computes a long Id and also returns a phrase; redeclaring Id hides the one from IHasLongId.
 */
using ServiceStack.DesignPatterns.Model;

namespace EvroTec.Hurt.Model.Interfaces
{
    public interface IWyliczaneId : IHasLongId
    {
        long WyliczId(out string fraza, int ustawicZnak = 0);
        new long Id { get; set; }
    }
}
