/*
 * Obsolete update script with an empty Uruchom body; running it reads and changes nothing.
 */
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.Contracts.Wrappers;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    [System.Obsolete("skrypt nie potrzebny")]
    public class s53_003 : ISkryptAktualizujacy
    {
        public void Uruchom(IQueryWrapper dbContext)
        {
        }
    }
}
