/*
 * Formats a Komunikat's Wiadomosc with its Parametry through string.Format when Parametry is not
 * null, and otherwise returns Wiadomosc unchanged.
 */
using EvroTec.Hurt.Model.Web;

namespace EvroTec.Hurt.Model.Extensions
{
    public static class KomunikatExtensions
    {
        public static string SformatowanaWiadomosc(this Komunikat komunikat)
        {
            if (komunikat.Parametry != null)
                return string.Format(komunikat.Wiadomosc, komunikat.Parametry);
            return komunikat.Wiadomosc;
        }
    }
}
