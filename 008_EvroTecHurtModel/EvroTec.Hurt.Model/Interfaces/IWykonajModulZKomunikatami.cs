/*
 * Runs a module and returns its messages as a KomunikatyLog.
 */
using EvroTec.Hurt.Model.Web;

namespace EvroTec.Hurt.Model.Interfaces
{
    public interface IWykonajModulZKomunikatami
    {
        KomunikatyLog WykonajIZwrocKomunikaty();
    }
}
