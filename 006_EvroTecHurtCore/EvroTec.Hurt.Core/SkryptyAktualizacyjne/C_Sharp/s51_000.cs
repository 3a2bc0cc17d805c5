/*
 * Implements the update-script interface with an empty Uruchom, so running it changes nothing.
 */
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Helpers;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s51_000 : BLL.Interfejsy.ISkryptAktualizujacy
    {
        public void Uruchom(EvroTec.Hurt.Core.Contracts.Wrappers.IQueryWrapper dbContext)
        {
        }
    }
}
